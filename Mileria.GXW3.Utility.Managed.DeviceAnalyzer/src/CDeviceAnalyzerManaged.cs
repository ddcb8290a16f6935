/*
 * Defines the analyzer's shared constants: device kind numbers, one-byte device codes and integer
 * result codes. It also declares three exception types that carry those result codes, two plain
 * value holders and a disposable proxy that holds a native analyzer pointer. The proxy's
 * TransferException turns a result code into an exception object by testing the system set first,
 * then the application set (which takes in most 0x04xxxxxx codes through LocalIsEasycoketError),
 * then the not-implemented pair. Any code matching none of these becomes a system exception, and
 * every exception keeps the original number in Code.
 */
using Mileria.GXW3.Utility.Native;
using Mileria.GXW3.Utility.Native.DeviceAnalyzer;
using System;
using System.Collections.Generic;
using Mileria.GXW3.Exception.Managed;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Utility.Managed.DeviceAnalyzer
{
	/// <summary>
	/// DeviceKindクラス
	/// </summary>
	public class DeviceKind
	{
		// デバイスなし
		public const Int16 DeviceKindOther = 0;
		// ビットデバイス
		public const Int16 DeviceKindBit = 1;
		// ワードデバイス
		public const Int16 DeviceKindWord = 2;
		// TC名
		public const Int16 DeviceKindTC = 3;
		// インデックス
		public const Int16 DeviceKindIndex = 4;
		// ロングTC名
		public const Int16 DeviceKindLongTC = 5;
		// ロングインデックス
		public const Int16 DeviceKindLongIndex = 6;
		// ダブルワードデバイス
		public const Int16 DeviceKindDoubleWord = 7;
		// クォードワードデバイス
		public const Int16 DeviceKindQuadWord = 8;
		// 16進数デバイス
		public const Int16 DeviceKindConstWord = 9;
		// ダブルワード定数
		public const Int16 DeviceKindConstDoubleWord = 10;
		// 浮動小数点数定数
		public const Int16 DeviceKindConstFloat = 11;
		// 倍浮動小数点数定数
		public const Int16 DeviceKindConstDouble = 12;
		// ポインタ
		public const Int16 DeviceKindPointer = 1000;
		// タイマ
		public const Int16 DeviceKindTimer = 1001;
		// 積算タイマ
		public const Int16 DeviceKindRetentiveTimer = 1002;
		// カウンタ
		public const Int16 DeviceKindCounter = 1003;
		// K ワード
		public const Int16 DeviceKindWord_K = 1004;
		// ロングタイマ
		public const Int16 DeviceKindLongTimer = 1005;
		// ロング積算タイマ
		public const Int16 DeviceKindLongRetentiveTimer = 1006;
		// ロングカウンタ
		public const Int16 DeviceKindLongCounter = 1007;

	}

	/// <summary>
	/// DevicePCodeクラス
	/// </summary>
	public class DevicePCode
	{
		// Device 無し
		public static byte DevicePCode_NODevice = 0x00;  //   0

			// Bit device
		// User Device
		public static byte DevicePCode_M =	 	0x01;	//   1
		/// <summary>
		/// The trailing decimal comments repeat each hex value; in this run the values climb from
		/// 0x01 to 0x09, with 0x07 not declared.
		/// </summary>
		public static byte DevicePCode_SM =	 	0x02;	//   2
		public static byte DevicePCode_L =	 	0x03;	//   3
		public static byte DevicePCode_F =	 	0x04;	//   4
		public static byte DevicePCode_V =	 	0x05;	//   5
		public static byte DevicePCode_MP =	 	0x06;	//   6
		public static byte DevicePCode_S =	 	0x08;	//   8
		public static byte DevicePCode_SFCTR =	0x09;	//   9
		public static byte DevicePCode_X =	 	0x10;	//  16
		public static byte DevicePCode_Y =	 	0x11;	//  17
		public static byte DevicePCode_FX =	 	0x12;	//  18
		public static byte DevicePCode_FY =	 	0x13;	//  19
		public static byte DevicePCode_B =	 	0x14;	//  20
		public static byte DevicePCode_SB =	 	0x15;	//  21
		public static byte DevicePCode_DX =	 	0x16;	//  22
		public static byte DevicePCode_DY =	 	0x17;	//  23
		public static byte DevicePCode_YP =	 	0x18;	//  24
		/// <summary>
		/// D through ER take 0x20 to 0x2A in steps of one, and W and SW continue at 0x30 and 0x31.
		/// </summary>
		public static byte DevicePCode_D =	 	0x20;	//  32
		public static byte DevicePCode_SD =	 	0x21;	//  33
		public static byte DevicePCode_FD =	 	0x22;	//  34
		public static byte DevicePCode_G =	 	0x23;	//  35
		public static byte DevicePCode_SG =	 	0x24;	//  36
		public static byte DevicePCode_VD =	 	0x25;	//  37
		public static byte DevicePCode_A =	 	0x26;	//  38
		public static byte DevicePCode_R =	 	0x27;	//  39
		public static byte DevicePCode_ZR =	 	0x28;	//  40
		public static byte DevicePCode_SF =	 	0x29;	//  41
		public static byte DevicePCode_ER =	 	0x2A;	//  42
		public static byte DevicePCode_W =	 	0x30;	//  48
		public static byte DevicePCode_SW =	 	0x31;	//  49
		/// <summary>
		/// RD's 0x2C lies between ER (0x2A) and W (0x30) in value but is declared after SW, so
		/// declaration order is not value order; anything that looks up a code must go by value.
		/// </summary>
		public static byte DevicePCode_RD =		0x2C;	//  44
		// Index qualify device
		public static byte DevicePCode_Q	=		0x3F;	//  63
		// Time/Rentry/Counter device
		public static byte DevicePCode_TC	=		0x40;	//  64
		/// <summary>
		/// Each three-member group here starts on a multiple of four, 0x40, 0x44 and 0x48, with its
		/// second and third members at +1 and +2, for example CC 0x44, CS 0x45, CN 0x46.
		/// </summary>
		public static byte DevicePCode_TS	=		0x41;	//  65
		public static byte DevicePCode_TN	=		0x42;	//  66
		public static byte DevicePCode_CC	=		0x44;	//  68
		public static byte DevicePCode_CS	=		0x45;	//  69
		public static byte DevicePCode_CN	=		0x46;	//  70
		public static byte DevicePCode_STC	=		0x48;	//  72
		public static byte DevicePCode_STS	=		0x49;	//  73
		public static byte DevicePCode_STN	=		0x4A;	//  74
		// Long Time/Rentry/Counter device
		public static byte DevicePCode_LTC	=		0x50;	//  80
		/// <summary>
		/// These repeat the layout of the group above shifted by 0x10: LTC 0x50 is TC 0x40 plus
		/// 0x10, and LCS 0x55 is CS 0x45 plus 0x10.
		/// </summary>
		public static byte DevicePCode_LTS	=		0x51;	//  81
		public static byte DevicePCode_LTN	=		0x52;	//  82
		public static byte DevicePCode_LCC	=		0x54;	//  84
		public static byte DevicePCode_LCS	=		0x55;	//  85
		public static byte DevicePCode_LCN	=		0x56;	//  86
		public static byte DevicePCode_LSTC	=		0x58;	//  88
		public static byte DevicePCode_LSTS	=		0x59;	//  89
		public static byte DevicePCode_LSTN	=		0x5A;	//  90
		// Index qualify device
		public static byte DevicePCode_Z	=			0x60;	//  96
		public static byte DevicePCode_VIDX	=		0x61;	//  97
		public static byte DevicePCode_LZ	=			0x62;	//  98
		public static byte DevicePCode_SZ	=			0x63;	//  99
		// をを除く最上位デバイスと呼ばれるデバイス
		public static byte DevicePCode_P	=			0x65;	// 101
		public static byte DevicePCode_I	=			0x66;	// 102
		public static byte DevicePCode_N	=			0x67;	// 103
		public static byte DevicePCode_U	=			0x70;	// 112
		// NOT-APPLIED
		public static byte DevicePCode_J	 =		0x71;	// 113
		public static byte DevicePCode_BL	 =		0x72;	// 114
		public static byte DevicePCode_DUMMY =	0x74;	// 116
		public static byte DevicePCode_TR	 =		0x76;	// 118
		public static byte DevicePCode_CR	 =		0x77;	// 119
		// HEW-XXXX
		public static byte DevicePCode_EG	 =		0x88;	// 136
		public static byte DevicePCode_EF	 =		0x89;	// 137
		public static byte DevicePCode_GD	 =		0x8A;	// 138
		public static byte DevicePCode_GB	 =		0x8B;	// 139
		public static byte DevicePCode_GS	 =		0x8C;	// 140
		public static byte DevicePCode_LAB	 =		0x90;	// 144
		public static byte DevicePCode_LAB_TN =	0x91;	// 145

		// Scalar Constant
		//                            <<从0x9F以前为Constant定数器>>
		//                 使用前请裁当文或是源文件中有没有在先定义
		public static byte DevicePCode_1K		=		0xA0;	// 160
		/// <summary>
		/// Each _U entry is its base value plus one, for example 1K 0xA0 and 1K_U 0xA1, or 2K 0xA2
		/// and 2K_U 0xA3.
		/// </summary>
		public static byte DevicePCode_1K_U	=		0xA1;	// 161
		public static byte DevicePCode_2K		=		0xA2;	// 162
		public static byte DevicePCode_2K_U	=		0xA3;	// 163
		public static byte DevicePCode_1H		=		0xA6;	// 166
		public static byte DevicePCode_2H		=		0xA7;	// 167
		public static byte DevicePCode_2EN	=		0xAA;	// 170
		public static byte DevicePCode_2ES	=		0xAB;	// 171
		public static byte DevicePCode_4EN	=		0xAC;	// 172
		public static byte DevicePCode_4ES	=		0xAD;	// 173
		public static byte DevicePCode_CHAR	=		0xAE;	// 174
		// Array Constant
		public static byte DevicePCode_MODZ	 =		0xB0;	// 176
		/// <summary>
		/// Paired entries follow the same plus-one rule as above, for example MODZ 0xB0 and MODZ_U
		/// 0xB1, up to MODSZZ 0xBA and MODSZZ_U 0xBB.
		/// </summary>
		public static byte DevicePCode_MODZ_U =	0xB1;	// 177
		public static byte DevicePCode_MODV	 =		0xB2;	// 178
		public static byte DevicePCode_MODV_U =	0xB3;	// 179
		public static byte DevicePCode_MODZZ =		0xB4;	// 180
		public static byte DevicePCode_MODZZ_U =	0xB5;	// 181
		public static byte DevicePCode_MODLZ =		0xB6;	// 182
		public static byte DevicePCode_MODLZ_U =	0xB7;	// 183
		public static byte DevicePCode_MODSZ =		0xB8;	// 184
		public static byte DevicePCode_MODSZ_U =	0xB9;	// 185
		public static byte DevicePCode_MODSZZ =	0xBA;	// 186
		public static byte DevicePCode_MODSZZ_U =	0xBB;	// 187
		/// <summary>
		/// These four pairs mirror the scalar constants shifted by 0x20: 1K 0xA0 gives MOD1KOSZ
		/// 0xC0, 2K_U 0xA3 gives MOD2KOSZ_U 0xC3 and 2H 0xA7 gives MOD2HOSZ 0xC7.
		/// </summary>
		public static byte DevicePCode_MOD1KOSZ =	0xC0;	// 192
		public static byte DevicePCode_MOD1KOSZ_U =	0xC1;	// 193
		public static byte DevicePCode_MOD2KOSZ =	0xC2;	// 194
		public static byte DevicePCode_MOD2KOSZ_U =0xC3;	// 195
		public static byte DevicePCode_MOD1HOSZ =	0xC6;	// 198
		public static byte DevicePCode_MOD2HOSZ =	0xC7;	// 199
		public static byte DevicePCode_MODK	 =		0xCA;	// 202
		public static byte DevicePCode_MODBIT =	0xCB;	// 203
		public static byte DevicePCode_MODIDRCT =	0xCC;	// 204
		public static byte DevicePCode_MODLOCAL =	0xCD;	// 205

		// Extend
		public static byte DevicePCode_EXTU	 =		0xD0;	// 208
		public static byte DevicePCode_EXTJ	 =		0xD1;	// 209
		public static byte DevicePCode_EXTBL  =	0xD2;	// 210
		public static byte DevicePCode_EXTSA	 =		0xD3;	// 211
		//Block reference accumulator
		public static byte DevicePCode_BR0	 =		0xE0;	// 224
		/// <summary>
		/// BRn equals 0xE0 plus n for n from 0 to 14, so BR9 is 0xE9 and BR14 is 0xEE; 0xEF is not
		/// declared.
		/// </summary>
		public static byte DevicePCode_BR1	 =		0xE1;	// 225
		public static byte DevicePCode_BR2	 =		0xE2;	// 226
		public static byte DevicePCode_BR3	 =		0xE3;	// 227
		public static byte DevicePCode_BR4	 =		0xE4;	// 228
		public static byte DevicePCode_BR5	 =		0xE5;	// 229
		public static byte DevicePCode_BR6	 =		0xE6;	// 230
		public static byte DevicePCode_BR7	 =		0xE7;	// 231
		public static byte DevicePCode_BR8	 =		0xE8;	// 232
		public static byte DevicePCode_BR9	 =		0xE9;	// 233
		public static byte DevicePCode_BR10	 =		0xEA;	// 234
		public static byte DevicePCode_BR11	 =		0xEB;	// 235
		public static byte DevicePCode_BR12	 =		0xEC;	// 236
		public static byte DevicePCode_BR13	 =		0xED;	// 237
		public static byte DevicePCode_BR14	 =		0xEE;	// 238
		// Linkage
		public static byte DevicePCode_HSTK0	 =		0xF0;	// 240
		/// <summary>
		/// HSTKn equals 0xF0 plus n for n from 0 to 7, and HSP, FP and MSP then take 0xF8 to 0xFA.
		/// </summary>
		public static byte DevicePCode_HSTK1	 =		0xF1;	// 241
		public static byte DevicePCode_HSTK2	 =		0xF2;	// 242
		public static byte DevicePCode_HSTK3	 =		0xF3;	// 243
		public static byte DevicePCode_HSTK4	 =		0xF4;	// 244
		public static byte DevicePCode_HSTK5	 =		0xF5;	// 245
		public static byte DevicePCode_HSTK6	 =		0xF6;	// 246
		public static byte DevicePCode_HSTK7	 =		0xF7;	// 247
		public static byte DevicePCode_HSP	 =		0xF8;	// 248
		public static byte DevicePCode_FP	 =		0xF9;	// 249
		public static byte DevicePCode_MSP	 =		0xFA;	// 250
	}

	/// <summary>
	/// ResultCodeクラス
	/// </summary>
	public class ResultCode
	{
		/// <summary>
		/// Success is 0 and the small error codes run from 1 to 9 with 5 not declared, so a code of
		/// 5 matches no set in the proxy and ends as a system exception.
		/// </summary>
		public static Int32 Success = 0;
		public static Int32 SystemError= 1;
		public static Int32 ApplicationError= 2;
		public static Int32 NotImplementedError= 3;
		public static Int32 DeviceNoOverError= 4;
		public static Int32 NoneExtendeddeviceError= 6;
		public static Int32 DeviceNameError= 7;
		public static Int32 BitSpecifiedError= 8;
		public static Int32 NoneLocalDeviceError	= 9;

		/// <summary>
		/// All of these share the high byte 0x04. TransferException maps ESCnvNoCommandError to
		/// not-implemented and ESCnvMemoryLockError, ESCnvMemoryAllocError and ESCnvLoadError to
		/// system. Every other code in this block counts as application.
		/// </summary>
		public static Int32 ESCnvNoCommandError	   =0x04000001;
		public static Int32 ESCnvMemoryLockError	   =0x04000002;
		public static Int32 ESCnvMemoryAllocError 	   =0x04000003;
		public static Int32 ESCnvLoadError 			   =0x04000004;
		public static Int32 ESCnvTPNoneError 			   =0x04020001;
		public static Int32 ESCnvOpenError 			   =0x04072001;
		public static Int32 ESCnvTODevError                 =0x04054001;
		public static Int32 ESCnvTODevDeviceOverError  =0x04054002;
		public static Int32 ESCnvTODevPCQError  		   =0x04054003;
		public static Int32 ESCnvTODevNonEntryError  	   =0x04054004;
		/// <summary>
		/// The all-ones low part 0x04FFFFFF is listed separately and falls into the application set
		/// through LocalIsEasycoketError.
		/// </summary>
		public static Int32 ESCnvError			   =0x04FFFFFF;
		public static Int32 ESCnvODevtDevcodeError	   =0x04055001;
		public static Int32 ESCnvODevtExtcodeError	   =0x04055002;
		public static Int32 ESCnvODevtDevmodError		   =0x04055003;
		public static Int32 ESCnvODevtExtmodError	   =0x04055004;
		public static Int32 ESCnvODevtNonEntryError  	   =0x04055006;
		public static Int32 ESCnvODevpPCQError			   =0x04069005;
		public static Int32 ESCnvInputDataError	   =0x04072004;
	}


	/// <summary>
	/// デバイスアナライザーシステム例外クラス
	/// </summary>
	[Serializable]
	public class DeviceAnalyzerSystemException : Gxw3SystemException
	{
		public DeviceAnalyzerSystemException() : base()
		{
			// With no argument the exception takes the general system code 1; the overload below
			// stores any number the caller passes without checking which set it belongs to.
			Code = ResultCode.SystemError;
		}

		public DeviceAnalyzerSystemException(Int32 code) : base()
		{
			Code = code;
		}
	}

	/// <summary>
	/// デバイスアナライザーアプリケーション例外クラス
	/// </summary>
	[Serializable]
	public class DeviceAnalyzerApplicationException : Gxw3ApplicationException
	{
		public DeviceAnalyzerApplicationException() : base()
		{
			// With no argument the exception takes ApplicationError 2 as its code.
			Code = ResultCode.ApplicationError;
		}

		public DeviceAnalyzerApplicationException(Int32 code) : base()
		{
			Code = code;
		}
	}

	/// <summary>
	/// デバイスアナライザー未実装例外クラス
	/// </summary>
	[Serializable]
	public class DeviceAnalyzerNotImplementedException : Gxw3NotImplementedException
	{
		public DeviceAnalyzerNotImplementedException() : base()
		{
			// With no argument the exception takes NotImplementedError 3 as its code.
			Code = ResultCode.NotImplementedError;
		}

		public DeviceAnalyzerNotImplementedException(Int32 code) : base()
		{
			Code = code;
		}
	}

	/// <summary>
	/// STPOUTCVALUEクラス
	/// </summary>
	public class STPOUTCVALUE
	{
		public String DeviceName;
		public String Value;
	}

	/// <summary>
	/// STPOUTCVALUELISTクラス
	/// </summary>
	public class STPOUTCVALUELIST
	{
		/// <summary>
		/// A new STPOUTCVALUELIST leaves this list null until a caller assigns one.
		/// </summary>
		public List<STPOUTCVALUE> stPouTcValueList;
	}

	/// <summary>
	/// デバイスアナライザー プロクシクラス
	/// </summary>
	public partial class CDeviceAnalyzerProxy : IDisposable
	{
		/// <summary>
		/// The field initializer runs on construction before the empty constructor body, so each
		/// proxy instance asks CDeviceAnalyzerNative.GetInstance for its pointer once.
		/// </summary>
		private unsafe IDeviceAnalyzer* m_cDeviceAnalyzer = CDeviceAnalyzerNative.GetInstance();

		#region メソッド

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public unsafe CDeviceAnalyzerProxy()
		{
		}

		#endregion

		#region プライベートメソッド

		/// <summary>
		/// 関数戻り値を例外に変換する
		/// </summary>
		/// <param name="iResultCode">例外情報格納変数</param>
		/// <returns>変換した例外</returns>
		private Gxw3Exception TransferException(Int32 iResultCode)
		{
			// Comparing a result against this local true is the same as testing the boolean
			// directly.
			Boolean bTrue = true;	// プログラム互換性の為のおまじない

			Gxw3Exception cException;
			// The tests run in this order and the first match wins; a code outside all three sets
			// still yields a system exception in the final branch.
			if (bTrue == LocalIsSystemError(iResultCode))
			{
				cException = new DeviceAnalyzerSystemException(iResultCode);
			}
			else if (bTrue == LocalIsApplicationError(iResultCode))
			{
				// For example, DeviceNameError 7 matches here directly, and ESCnvInputDataError
				// 0x04072004 matches through LocalIsEasycoketError.
				cException = new DeviceAnalyzerApplicationException(iResultCode);
			}
			else if ((ResultCode.NotImplementedError == iResultCode) || (ResultCode.ESCnvNoCommandError == iResultCode))
			{
				// These are the same two codes LocalIsNotImplementedError tests, checked inline
				// here.
				cException = new DeviceAnalyzerNotImplementedException(iResultCode);
			}
			else
			{
				// Reached by Success 0, by the undeclared 5 and by any other unlisted number, so
				// the caller decides whether a code needs conversion at all.
				cException = new DeviceAnalyzerSystemException(iResultCode);
			}

			// The exception is returned, not thrown, so throwing it is left to the caller.
			return cException;
		}

		/// <summary>
		/// システムエラーかを判断する
		/// </summary>
		/// <_File:Mileria.GXW3.Exception_ManagedExp.vcxproj>
		/// <_FuncName:LocalIsSystemError>
		/// <_OutLine>指定されたエラーコードがシステムエラーかを判断する</_OutLine>
		/// <param name="iResultCode">エラーコード</param>
		/// <returns>true：システムエラー　false：システムエラー以外</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		private Boolean LocalIsSystemError(Int32 iResultCode)
		{
			// Returns true only when the code equals one of exactly four values: SystemError 1,
			// ESCnvMemoryLockError, ESCnvMemoryAllocError or ESCnvLoadError.
			if (ResultCode.SystemError != iResultCode
				&& ResultCode.ESCnvMemoryLockError != iResultCode
				&& ResultCode.ESCnvMemoryAllocError != iResultCode
				&& ResultCode.ESCnvLoadError != iResultCode)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// アプリケーションエラーかを判断する
		/// </summary>
		/// <_File:Mileria.GXW3.Exception_ManagedExp.vcxproj>
		/// <_FuncName:LocalIsApplicationError>
		/// <_OutLine>指定されたエラーコードがアプリケーションエラーかを判断する</_OutLine>
		/// <param name="iResultCode">エラーコード</param>
		/// <returns>true：アプリケーションエラー　false：アプリケーションエラー以外</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		private Boolean LocalIsApplicationError(Int32 iResultCode)
		{
			Boolean bTrue = true;	// プログラム互換性の為のおまじない

			// True when the code is one of the small application codes 2, 4, 6, 7, 8 or 9, or when
			// LocalIsEasycoketError accepts it. For example, ESCnvTPNoneError 0x04020001 passes
			// through the last clause.
			if (ResultCode.ApplicationError != iResultCode
				&& ResultCode.DeviceNoOverError != iResultCode
				&& ResultCode.NoneExtendeddeviceError != iResultCode
				&& ResultCode.DeviceNameError != iResultCode
				&& ResultCode.BitSpecifiedError != iResultCode
				&& ResultCode.NoneLocalDeviceError != iResultCode
				&& bTrue != LocalIsEasycoketError(iResultCode))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// イージーコケットエラーを判断する
		/// </summary>
		/// <_File:DeviceAnalyzerManaged_Wrapperlib.vcxproj>
		/// <_FuncName:LocalIsEasycoketError>
		/// <_OutLine>指定されたエラーコードがイージーコケットエラーかを判断する</_OutLine>
		/// <param name="iResultCode">エラーコード</param>
		/// <returns>true：イージーコケットエラー　false：イージーコケットエラー以外</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		private Boolean LocalIsEasycoketError(Int32 iResultCode)
		{
			// Accepts fourteen 0x04xxxxxx codes, leaving out only ESCnvNoCommandError and the
			// three memory and load codes that LocalIsSystemError claims, so the two sets do not
			// overlap.
			if (ResultCode.ESCnvTPNoneError != iResultCode
				&& ResultCode.ESCnvOpenError != iResultCode
				&& ResultCode.ESCnvTODevError != iResultCode
				&& ResultCode.ESCnvTODevDeviceOverError != iResultCode
				&& ResultCode.ESCnvTODevPCQError != iResultCode
				&& ResultCode.ESCnvTODevNonEntryError != iResultCode
				&& ResultCode.ESCnvError != iResultCode
				&& ResultCode.ESCnvODevtDevcodeError != iResultCode
				&& ResultCode.ESCnvODevtExtcodeError != iResultCode
				&& ResultCode.ESCnvODevtDevmodError != iResultCode
				&& ResultCode.ESCnvODevtExtmodError != iResultCode
				&& ResultCode.ESCnvODevtNonEntryError != iResultCode
				&& ResultCode.ESCnvODevpPCQError != iResultCode
				&& ResultCode.ESCnvInputDataError != iResultCode)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// 未実装エラーかを判断する
		/// </summary>
		/// <_File:Mileria.GXW3.Exception_ManagedExp.vcxproj>
		/// <_FuncName:LocalIsNotImplementedError>
		/// <_OutLine>指定されたエラーコードが未実装エラーかを判断する</_OutLine>
		/// <param name="iResultCode">エラーコード</param>
		/// <returns>true：未実装エラー　false：未実装エラー以外</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		private Boolean LocalIsNotImplementedError(Int32 iResultCode)
		{
			// True only for NotImplementedError 3 and ESCnvNoCommandError 0x04000001.
			if (ResultCode.NotImplementedError != iResultCode
				&& ResultCode.ESCnvNoCommandError != iResultCode)
			{
				return false;
			}
			return true;
		}

		#endregion

		#region デストラクタ

		/// <summary>
		/// デストラクタ
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean bDisposing)
		{
		}

		/// <summary>
		/// 破棄処理
		/// </summary>
		public void Dispose()
		{
			// Passing true marks the call as explicit disposal rather than finalization.
			Dispose(true);
			// Tells the runtime not to finalize this object afterwards, because disposal has
			// already run.
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
