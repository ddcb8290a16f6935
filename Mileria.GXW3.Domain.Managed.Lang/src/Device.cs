using System;
using System.Collections.Generic;
using Mileria.GXW3.Exception.Managed;

namespace Mileria.GXW3.Domain.Managed.Lang
{
	/// <summary>
	/// デバイスコードクラス
	/// </summary>
	public class DeviceCode
	{
		/// <summary>
		/// 未定義
		/// </summary>
		public const Byte NOT_DEV = 0x00;
		/// <summary>
		/// M
		/// </summary>
		public const Byte M = 0x01;
		/// <summary>
		/// SM
		/// </summary>
		public const Byte SM = 0x02;
		/// <summary>
		/// L
		/// </summary>
		public const Byte L = 0x03;
		/// <summary>
		/// F
		/// </summary>
		public const Byte F = 0x04;
		/// <summary>
		/// V
		/// </summary>
		public const Byte V = 0x05;
		/// <summary>
		/// MP
		/// </summary>
		public const Byte MP = 0x06;
		/// <summary>
		/// S
		/// </summary>
		public const Byte S = 0x08;
		/// <summary>
		/// Sfctr
		/// </summary>
		public const Byte SFCTR = 0x09;
		/// <summary>
		/// X
		/// </summary>
		public const Byte X = 0x10;
		/// <summary>
		/// Y
		/// </summary>
		public const Byte Y = 0x11;
		/// <summary>
		/// FX
		/// </summary>
		public const Byte FX = 0x12;
		/// <summary>
		/// FY
		/// </summary>
		public const Byte FY = 0x13;
		/// <summary>
		/// B
		/// </summary>
		public const Byte B = 0x14;
		/// <summary>
		/// SB
		/// </summary>
		public const Byte SB = 0x15;
		/// <summary>
		/// DX
		/// </summary>
		public const Byte DX = 0x16;
		/// <summary>
		/// DY
		/// </summary>
		public const Byte DY = 0x17;
		/// <summary>
		/// YP
		/// </summary>
		public const Byte YP = 0x18;
		/// <summary>
		/// D
		/// </summary>
		public const Byte D = 0x20;
		/// <summary>
		/// SD
		/// </summary>
		public const Byte SD = 0x21;
		/// <summary>
		///FD
		/// </summary>
		public const Byte FD = 0x22;
		/// <summary>
		/// G
		/// </summary>
		public const Byte G = 0x23;
		/// <summary>
		/// SG
		/// </summary>
		public const Byte SG = 0x24;
		/// <summary>
		/// VD
		/// </summary>
		public const Byte VD = 0x25;
		/// <summary>
		/// A
		/// </summary>
		public const Byte A = 0x26;
		/// <summary>
		/// R
		/// </summary>
		public const Byte R = 0x27;
		/// <summary>
		/// ZR
		/// </summary>
		public const Byte ZR = 0x28;
		/// <summary>
		/// SF
		/// </summary>
		public const Byte SF = 0x29;
		/// <summary>
		/// ER
		/// </summary>
		public const Byte ER = 0x2a;
		/// <summary>
		/// RD
		/// </summary>
		public const Byte RD = 0x2c;
		/// <summary>
		/// HG
		/// </summary>
		public const Byte HG = 0x2e;
		/// <summary>
		/// W
		/// </summary>
		public const Byte W = 0x30;
		/// <summary>
		/// SW
		/// </summary>
		public const Byte SW = 0x31;
		/// <summary>
		/// Q
		/// </summary>
		public const Byte Q = 0x3f;
		/// <summary>
		/// TC
		/// </summary>
		public const Byte TC = 0x40;
		/// <summary>
		/// TS
		/// </summary>
		public const Byte TS = 0x41;
		/// <summary>
		/// TN
		/// </summary>
		public const Byte TN = 0x42;
		/// <summary>
		/// CC
		/// </summary>
		public const Byte CC = 0x44;
		/// <summary>
		/// CS
		/// </summary>
		public const Byte CS = 0x45;
		/// <summary>
		/// CN
		/// </summary>
		public const Byte CN = 0x46;
		/// <summary>
		/// STC
		/// </summary>
		public const Byte STC = 0x48;
		/// <summary>
		/// STS
		/// </summary>
		public const Byte STS = 0x49;
		/// <summary>
		/// STN
		/// </summary>
		public const Byte STN = 0x4a;
		/// <summary>
		/// LTC
		/// </summary>
		public const Byte LTC = 0x50;
		/// <summary>
		/// LTS
		/// </summary>
		public const Byte LTS = 0x51;
		/// <summary>
		/// LTN
		/// </summary>
		public const Byte LTN = 0x52;
		/// <summary>
		/// LCC
		/// </summary>
		public const Byte LCC = 0x54;
		/// <summary>
		/// LCS
		/// </summary>
		public const Byte LCS = 0x55;
		/// <summary>
		/// LCN
		/// </summary>
		public const Byte LCN = 0x56;
		/// <summary>
		/// LSTC
		/// </summary>
		public const Byte LSTC = 0x58;
		/// <summary>
		/// LSTS
		/// </summary>
		public const Byte LSTS = 0x59;
		/// <summary>
		/// LSTN
		/// </summary>
		public const Byte LSTN = 0x5a;
		/// <summary>
		/// Z
		/// </summary>
		public const Byte Z = 0x60;
		/// <summary>
		/// VIDX
		/// </summary>
		public const Byte VIDX = 0x61;
		/// <summary>
		/// LZ
		/// </summary>
		public const Byte LZ = 0x62;
		/// <summary>
		/// SZ
		/// </summary>
		public const Byte SZ = 0x63;
		/// <summary>
		/// P
		/// </summary>
		public const Byte P = 0x65;
		/// <summary>
		/// I
		/// </summary>
		public const Byte I = 0x66;
		/// <summary>
		/// N
		/// </summary>
		public const Byte N = 0x67;
		/// <summary>
		/// LLP
		/// </summary>
		public const Byte LLP = 0x68;
		/// <summary>
		/// GLP
		/// </summary>
		public const Byte GLP = 0x69;
		/// <summary>
		/// U
		/// </summary>
		public const Byte U = 0x70;
		/// <summary>
		/// J
		/// </summary>
		public const Byte J = 0x71;
		/// <summary>
		/// BL
		/// </summary>
		public const Byte BL = 0x72;
		/// <summary>
		/// DUMMY
		/// </summary>
		public const Byte DUMMY = 0x74;
		/// <summary>
		/// TR
		/// </summary>
		public const Byte TR = 0x76;
		/// <summary>
		/// CR
		/// </summary>
		public const Byte CR = 0x77;
		/// <summary>
		/// EG
		/// </summary>
		public const Byte EG = 0x88;
		/// <summary>
		/// EF
		/// </summary>
		public const Byte EF = 0x89;
		/// <summary>
		/// GD
		/// </summary>
		public const Byte GD = 0x8a;
		/// <summary>
		/// GB
		/// </summary>
		public const Byte GB = 0x8b;
		/// <summary>
		/// GS
		/// </summary>
		public const Byte GS = 0x8c;
		/// <summary>
		/// LAB
		/// </summary>
		public const Byte LAB = 0x90;
		/// <summary>
		/// LAB_TN
		/// </summary>
		public const Byte LAB_TN = 0x91;
		/// <summary>
		/// K1
		/// </summary>
		public const Byte K1 = 0xa0;
		/// <summary>
		/// K1_U
		/// </summary>
		public const Byte K1_U = 0xa1;
		/// <summary>
		/// K2
		/// </summary>
		public const Byte K2 = 0xa2;
		/// <summary>
		/// K2_U
		/// </summary>
		public const Byte K2_U = 0xa3;
		/// <summary>
		/// H1
		/// </summary>
		public const Byte H1 = 0xa6;
		/// <summary>
		/// H2
		/// </summary>
		public const Byte H2 = 0xa7;
		/// <summary>
		/// EN2
		/// </summary>
		public const Byte EN2 = 0xaa;
		/// <summary>
		/// ES2
		/// </summary>
		public const Byte ES2 = 0xab;
		/// <summary>
		/// EN4
		/// </summary>
		public const Byte EN4 = 0xac;
		/// <summary>
		/// ES4
		/// </summary>
		public const Byte ES4 = 0xad;
		/// <summary>
		/// CHAR
		/// </summary>
		public const Byte CHAR = 0xae;
		/// <summary>
		/// CHAR_TN
		/// </summary>
		public const Byte CHAR_TN = 0xaf;
		/// <summary>
		/// MODZ
		/// </summary>
		public const Byte MODZ = 0xb0;
		/// <summary>
		/// MODZ_U
		/// </summary>
		public const Byte MODZ_U = 0xb1;
		/// <summary>
		/// MODV
		/// </summary>
		public const Byte MODV = 0xb2;
		/// <summary>
		/// MODV_U
		/// </summary>
		public const Byte MODV_U = 0xb3;
		/// <summary>
		/// MODZZ
		/// </summary>
		public const Byte MODZZ = 0xb4;
		/// <summary>
		/// MODZZ_U
		/// </summary>
		public const Byte MODZZ_U = 0xb5;
		/// <summary>
		/// MODLZ
		/// </summary>
		public const Byte MODLZ = 0xb6;
		/// <summary>
		/// MODLZ_U
		/// </summary>
		public const Byte MODLZ_U = 0xb7;
		/// <summary>
		/// MODSZ
		/// </summary>
		public const Byte MODSZ = 0xb8;
		/// <summary>
		/// MODSZ_U
		/// </summary>
		public const Byte MODSZ_U = 0xb9;
		/// <summary>
		/// MODSZZ
		/// </summary>
		public const Byte MODSZZ = 0xba;
		/// <summary>
		/// MODSZZ_U
		/// </summary>
		public const Byte MODSZZ_U = 0xbb;
		/// <summary>
		/// MOD1KOSZ
		/// </summary>
		public const Byte MOD1KOSZ = 0xc0;
		/// <summary>
		/// MOD1KOSZ_U
		/// </summary>
		public const Byte MOD1KOSZ_U = 0xc1;
		/// <summary>
		/// MOD2KOSZ
		/// </summary>
		public const Byte MOD2KOSZ = 0xc2;
		/// <summary>
		/// MOD2KOSZ_U
		/// </summary>
		public const Byte MOD2KOSZ_U = 0xc3;
		/// <summary>
		/// MOD1HOSZ
		/// </summary>
		public const Byte MOD1HOSZ = 0xc6;
		/// <summary>
		/// MOD2HOSZ
		/// </summary>
		public const Byte MOD2HOSZ = 0xc7;
		/// <summary>
		/// MODK
		/// </summary>
		public const Byte MODK = 0xca;
		/// <summary>
		/// MODBIT
		/// </summary>
		public const Byte MODBIT = 0xcb;
		/// <summary>
		/// MODIDRCT
		/// </summary>
		public const Byte MODIDRCT = 0xcc;
		/// <summary>
		/// MODLOCAL
		/// </summary>
		public const Byte MODLOCAL = 0xcd;
		/// <summary>
		/// EXTU
		/// </summary>
		public const Byte EXTU = 0xd0;
		/// <summary>
		/// EXTJ
		/// </summary>
		public const Byte EXTJ = 0xd1;
		/// <summary>
		/// EXTBL
		/// </summary>
		public const Byte EXTBL = 0xd2;
		/// <summary>
		/// EXTSA
		/// </summary>
		public const Byte EXTSA = 0xd3;
		/// <summary>
		/// EXTFILENO
		/// </summary>
		public const Byte EXTFILENO = 0xd8;
		/// <summary>
		/// BR0
		/// </summary>
		public const Byte BR0 = 0xE0;
		/// <summary>
		/// BR1
		/// </summary>
		public const Byte BR1 = 0xE1;
		/// <summary>
		/// BR2
		/// </summary>
		public const Byte BR2 = 0xE2;
		/// <summary>
		/// BR3
		/// </summary>
		public const Byte BR3 = 0xE3;
		/// <summary>
		/// BR4
		/// </summary>
		public const Byte BR4 = 0xE4;
		/// <summary>
		/// BR5
		/// </summary>
		public const Byte BR5 = 0xE5;
		/// <summary>
		/// BR6
		/// </summary>
		public const Byte BR6 = 0xE6;
		/// <summary>
		/// BR7
		/// </summary>
		public const Byte BR7 = 0xE7;
		/// <summary>
		/// BR8
		/// </summary>
		public const Byte BR8 = 0xE8;
		/// <summary>
		/// BR9
		/// </summary>
		public const Byte BR9 = 0xE9;
		/// <summary>
		/// BR10
		/// </summary>
		public const Byte BR10 = 0xEA;
		/// <summary>
		/// BR11
		/// </summary>
		public const Byte BR11 = 0xEB;
		/// <summary>
		/// BR12
		/// </summary>
		public const Byte BR12 = 0xEC;
		/// <summary>
		/// BR13
		/// </summary>
		public const Byte BR13 = 0xED;
		/// <summary>
		/// BR14
		/// </summary>
		public const Byte BR14 = 0xEE;
		/// <summary>
		/// BR15
		/// </summary>
		public const Byte BR15 = 0xEF;
		/// <summary>
		/// ACR0 to ACR7 take the consecutive codes 0xF0 to 0xF7, so each code is 0xF0 plus its
		/// index. ACR3 is 0xF0 + 3 = 0xF3. This follows the BR series, where BR10 is 0xE0 + 10 =
		/// 0xEA. The next constant, ACP, starts at 0xF8, so adding an ACR8 would collide with it.
		/// </summary>
		public const Byte ACR0 = 0xF0;
		public const Byte ACR1 = 0xF1;
		public const Byte ACR2 = 0xF2;
		public const Byte ACR3 = 0xF3;
		public const Byte ACR4 = 0xF4;
		public const Byte ACR5 = 0xF5;
		public const Byte ACR6 = 0xF6;
		public const Byte ACR7 = 0xF7;
		/// <summary>
		/// ACP
		/// </summary>
		public const Byte ACP = 0xF8;
		/// <summary>
		/// FP
		/// </summary>
		public const Byte FP = 0xF9;
		/// <summary>
		/// MSP
		/// </summary>
		public const Byte MSP = 0xFA;
	}

	/// <summary>
	/// Maps device symbols to variable types through two static tables. Both tables are keyed by
	/// DeviceSymbol, not by the byte codes in DeviceCode. Adding a code constant therefore does not
	/// change any lookup here.
	/// </summary>
	public class DeviceType
	{
		/// <summary>
		/// Each symbol maps to the data type it is treated as. Plain bit areas map to BDEVICE and
		/// plain word areas to WDEVICE. The symbols ending in "s" get concrete integer types, for
		/// example Zs as INT and ZZs and LZs as DINT. A symbol missing from this table is reported
		/// as NONE, the same result as DeviceSymbol.None.
		/// </summary>
		private static Dictionary<DeviceSymbol, VariableType> SymbolToType = new Dictionary<DeviceSymbol, VariableType>() 
				{
					{DeviceSymbol.M, VariableType.BDEVICE},
					{DeviceSymbol.SM, VariableType.BDEVICE},
					{DeviceSymbol.L, VariableType.BDEVICE},
					{DeviceSymbol.F, VariableType.BDEVICE},
					{DeviceSymbol.V, VariableType.BDEVICE},
					{DeviceSymbol.SfcS, VariableType.BOOL},
					{DeviceSymbol.SfcTR, VariableType.BDEVICE},
					{DeviceSymbol.X, VariableType.BDEVICE},
					{DeviceSymbol.Y, VariableType.BDEVICE},
					{DeviceSymbol.FX, VariableType.BDEVICE},
					{DeviceSymbol.FY, VariableType.BDEVICE},
					{DeviceSymbol.B, VariableType.BDEVICE},
					{DeviceSymbol.SB, VariableType.BDEVICE},
					{DeviceSymbol.DX, VariableType.BDEVICE},
					{DeviceSymbol.DY, VariableType.BDEVICE},
					{DeviceSymbol.RX, VariableType.BDEVICE},
					{DeviceSymbol.RY, VariableType.BDEVICE},
					{DeviceSymbol.D, VariableType.WDEVICE},
					{DeviceSymbol.SD, VariableType.WDEVICE},
					{DeviceSymbol.FD, VariableType.WDEVICE},
					{DeviceSymbol.G, VariableType.WDEVICE},
					{DeviceSymbol.VD, VariableType.DUMMYDEVICE},
					{DeviceSymbol.R, VariableType.WDEVICE},
					{DeviceSymbol.ZR, VariableType.WDEVICE},
					{DeviceSymbol.RD, VariableType.WDEVICE},
					{DeviceSymbol.HG, VariableType.WDEVICE},
					{DeviceSymbol.W, VariableType.WDEVICE},
					{DeviceSymbol.SW, VariableType.WDEVICE},
					{DeviceSymbol.RWr, VariableType.WDEVICE},
					{DeviceSymbol.RWw, VariableType.WDEVICE},
					{DeviceSymbol.TC, VariableType.BDEVICE},
					{DeviceSymbol.TS, VariableType.BDEVICE},
					{DeviceSymbol.TN, VariableType.WDEVICE},
					{DeviceSymbol.CC, VariableType.BDEVICE},
					{DeviceSymbol.CS, VariableType.BDEVICE},
					{DeviceSymbol.CN, VariableType.WDEVICE},
					{DeviceSymbol.STC, VariableType.BDEVICE},
					{DeviceSymbol.STS, VariableType.BDEVICE},
					{DeviceSymbol.STN, VariableType.WDEVICE},
					{DeviceSymbol.LTC, VariableType.BDEVICE},
					{DeviceSymbol.LTS, VariableType.BDEVICE},
					{DeviceSymbol.LTN, VariableType.WDEVICE},
					{DeviceSymbol.LCC, VariableType.BDEVICE},
					{DeviceSymbol.LCS, VariableType.BDEVICE},
					{DeviceSymbol.LCN, VariableType.WDEVICE},
					{DeviceSymbol.LSTC, VariableType.BDEVICE},
					{DeviceSymbol.LSTS, VariableType.BDEVICE},
					{DeviceSymbol.LSTN, VariableType.WDEVICE},
					{DeviceSymbol.Z, VariableType.WDEVICE},
					{DeviceSymbol.Vi, VariableType.INT},
					{DeviceSymbol.LZ, VariableType.WDEVICE},
					{DeviceSymbol.P, VariableType.POINTER},
					{DeviceSymbol.I, VariableType.POINTER},
					{DeviceSymbol.N, VariableType.WDEVICE},
					{DeviceSymbol.U, VariableType.WDEVICE},
					{DeviceSymbol.J, VariableType.WDEVICE},
					{DeviceSymbol.SfcBL, VariableType.BOOL},
					{DeviceSymbol.DummyDevice, VariableType.DUMMYDEVICE},
					{DeviceSymbol.E_2n, VariableType.REAL},
					{DeviceSymbol.E_2e, VariableType.REAL},
					{DeviceSymbol.E_4n, VariableType.LREAL},
					{DeviceSymbol.E_4e, VariableType.LREAL},
					{DeviceSymbol.String, VariableType.STRING},
					{DeviceSymbol.Zs, VariableType.INT},
					{DeviceSymbol.Vis, VariableType.INT},
					{DeviceSymbol.ZZs, VariableType.DINT},
					{DeviceSymbol.LZs, VariableType.DINT},
					{DeviceSymbol.Ks, VariableType.WDEVICE},
					{DeviceSymbol.Dots, VariableType.BDEVICE},
					{DeviceSymbol.Ats, VariableType.WDEVICE},
					{DeviceSymbol.Us, VariableType.UINT_WORD},
					{DeviceSymbol.Js, VariableType.UINT_WORD},
					{DeviceSymbol.SfcBLs, VariableType.UINT_WORD},
					{DeviceSymbol.T, VariableType.TIMER},
					{DeviceSymbol.ST, VariableType.TIMER},
					{DeviceSymbol.C, VariableType.COUNTER},
					{DeviceSymbol.LT, VariableType.LONGTIMER},
					{DeviceSymbol.LST, VariableType.LONGTIMER},
					{DeviceSymbol.LC, VariableType.LONGCOUNTER},
					{DeviceSymbol.ZZ, VariableType.LINT},
					{DeviceSymbol.None, VariableType.NONE}
				};

		/// <summary>
		/// Works on the device's symbol only. Other properties of the device do not affect the
		/// result.
		/// </summary>
		public static VariableType GetType(Device device)
		{
			// A null device throws NullReferenceException when Symbol is read.
			return GetType(device.Symbol);
		}

		/// <summary>
		/// Never throws for an unlisted symbol; it returns NONE instead.
		/// </summary>
		public static VariableType GetType(DeviceSymbol ds)
		{
			// An unlisted symbol and DeviceSymbol.None both give NONE, so callers cannot tell them
			// apart from the result.
			if(!SymbolToType.ContainsKey(ds)) return VariableType.NONE;
			// Returns the general type, which can differ from the double-word type for the same
			// symbol. LZ is WDEVICE here but DWDEVICE in the double-word table.
			return SymbolToType[ds];
		}

		/// <summary>
		/// This table lists exactly the symbols treated as double-word areas. Its keys decide
		/// CheckDoubleWordSymbol, and its values are what GetDoubleWordDeviceType returns. ZZ is
		/// not listed, although it maps to LINT above. T, ST and C are not listed either, unlike
		/// their long forms LT, LST and LC. Adding a key here changes both methods at once.
		/// </summary>
		private static Dictionary<DeviceSymbol, VariableType> DobuleWordSymbol = new Dictionary<DeviceSymbol, VariableType>()
				{
					{DeviceSymbol.LT, VariableType.LONGTIMER},
					{DeviceSymbol.LST, VariableType.LONGTIMER},
					{DeviceSymbol.LC, VariableType.LONGCOUNTER},
					{DeviceSymbol.LZ, VariableType.DWDEVICE}
				};
		/// <summary>
		/// Lists the index-register symbols in their "s" form: Zs, ZZs and LZs. The general table
		/// types them as INT, DINT and DINT. This array is public and static, so its contents are
		/// shared by all users.
		/// </summary>
		public static DeviceSymbol[] IndexDevices = new DeviceSymbol[]
                    {
                        DeviceSymbol.Zs,
                        DeviceSymbol.ZZs,
                        DeviceSymbol.LZs
					};
		/// <summary>
		/// Same as the symbol overload, applied to the device's symbol.
		/// </summary>
		public static VariableType GetDoubleWordDeviceType(Device device)
		{
			// A null device throws NullReferenceException when Symbol is read.
			return GetDoubleWordDeviceType(device.Symbol);
		}

		/// <summary>
		/// Returns the double-word type, or NONE for every symbol outside the double-word table.
		/// This includes symbols that have a valid general type, such as D.
		/// </summary>
		public static VariableType GetDoubleWordDeviceType(DeviceSymbol ds)
		{
			// NONE here means "not a double-word area". It does not mean the symbol is unknown.
			if(!DobuleWordSymbol.ContainsKey(ds)) return VariableType.NONE;
			return DobuleWordSymbol[ds];
		}

		/// <summary>
		/// True only for devices whose symbol is one of LT, LST, LC or LZ.
		/// </summary>
		public static Boolean CheckDoubleWordDevice(Device device)
		{
			// A null device throws NullReferenceException when Symbol is read.
			return CheckDoubleWordSymbol(device.Symbol);
		}

		/// <summary>
		/// Only key presence is checked; the mapped type is ignored. For any symbol this returns
		/// true exactly when GetDoubleWordDeviceType returns something other than NONE. That holds
		/// because no entry in the table maps to NONE.
		/// </summary>
		public static Boolean CheckDoubleWordSymbol(DeviceSymbol ds)
		{
			// Unlisted symbols, including DeviceSymbol.None, give false.
			if (!DobuleWordSymbol.ContainsKey(ds)) return false;
			return true;
		}
	}
}
