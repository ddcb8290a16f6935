/*
 * Holds the constants and types shared by the latch valid-range editor. These are node IDs for
 * each device's extended range setting, word and radix constants, device kind codes, a symbol
 * table, the RangeData value type and the DataID enum that keys the ranges. LatchValidRangeControl
 * maps DataID values to these node IDs, builds RangeData from the entity values, and hands the
 * ranges to the graph keyed by DataID.
 */
using System;

using Mileria.GXW3.Entity.Managed.Base;

using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;

using Mileria.GXW3.Resource.StringTable.Managed;

using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;

using Mileria.GXW3.WorkWindow.Parameter.Common;

using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Controller.Parameter.Managed.SDCL;
using Mileria.GXW3.Utility.Managed;



namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	// 共有データ定義用

	//==========================================================
	/// <summary>
	/// 有効デバイスレンジ編集（MAIN）共有データ定義用
	/// </summary>
	//==========================================================
	public class LatchValidRangeCommon
	{
		#region Field

		#region NodeID
		/// <summary>
		/// Node IDs of the extended device range entries. LatchValidRangeControl reads each of them
		/// with GetEditingValue_DevRange and subscribes to change notifications on them.
		/// </summary>
		public const UInt32 NID_DevRangeX = 2007;	// 拡張デバイスレンジ（X）
		public const UInt32 NID_DevRangeY = 2008;	// 拡張デバイスレンジ（Y）
		public const UInt32 NID_DevRangeM = 2002;	// 拡張デバイスレンジ（M）
		public const UInt32 NID_DevRangeB = 2009;	// 拡張デバイスレンジ（B）
		public const UInt32 NID_DevRangeSB = 2010;	// 拡張デバイスレンジ（SB）
		public const UInt32 NID_DevRangeF = 2004;	// 拡張デバイスレンジ（F）
		public const UInt32 NID_DevRangeV = 2005;	// 拡張デバイスレンジ（V）
		public const UInt32 NID_DevRangeS = 2006;	// 拡張デバイスレンジ（S）
		public const UInt32 NID_DevRangeT = 2014;	// 拡張デバイスレンジ（T）
		public const UInt32 NID_DevRangeLT = 2017;	// 拡張デバイスレンジ（LT）
		public const UInt32 NID_DevRangeST = 2016;	// 拡張デバイスレンジ（ST）
		public const UInt32 NID_DevRangeLST = 2019;	// 拡張デバイスレンジ（LST）
		public const UInt32 NID_DevRangeC = 2015;	// 拡張デバイスレンジ（C）
		public const UInt32 NID_DevRangeLC = 2018;	// 拡張デバイスレンジ（LC）
		public const UInt32 NID_DevRangeD = 2011;	// 拡張デバイスレンジ（D）
		public const UInt32 NID_DevRangeR = 2020;	// 拡張デバイスレンジ（R）
		public const UInt32 NID_DevRangeW = 2012;	// 拡張デバイスレンジ（W）
		public const UInt32 NID_DevRangeSW = 2013;	// 拡張デバイスレンジ（SW）
		public const UInt32 NID_DevRangeL = 2003;	// 拡張デバイスレンジ（L）
		#endregion

		/// <summary>
		/// Divisor used in RangeData.End to turn bit points into 16-bit words.
		/// </summary>
		public const UInt32 BITS_PER_WORD = 16;		// １WORD = 16BIT
        /// <summary>
        /// Compared with a device record's lNumericalScale in GetRange: a scale of 10 gives a
        /// decimal radix, and any other value gives hexadecimal.
        /// </summary>
        public const UInt32 NumericalScale10 = 10;  // digits(scale_10_based)
        public const UInt32 NumericalScale16 = 16;  // hex(scale_16_based)

		/// <summary>
		/// Device kind codes: 1 and 2 separate bit from word devices, and 1001 to 1007 identify the
		/// timer, counter and long variants.
		/// </summary>
		public const Int16 DeviceKindBit = 1;				// ビットデバイス
		public const Int16 DeviceKindWord = 2;			// ワードデバイス

		public const Int16 DeviceKindTimer = 1001;			// タイマ
		public const Int16 DeviceKindRetentiveTimer = 1002;	// 積算タイマ
		public const Int16 DeviceKindCounter = 1003;			// カウンタ
		public const Int16 DeviceKindWord_K = 1004;			// ワード

		public const Int16 DeviceKindLongTimer = 1005;			// ロングタイマ
		public const Int16 DeviceKindLongRetentiveTimer = 1006;	// 積算ロングタイマ
		public const Int16 DeviceKindLongCounter = 1007;			// 積算ロングカウンタ

		/// <summary>
		/// Indexed in parallel with DataID values 0 through 22 only. Index 0 is empty, and the
		/// secondary entries 9 to 12 reuse the symbols of T, ST, C and LC.
		/// </summary>
		public static string[] SYMBOLS = new string[] {
														 ""
														,"X"
														,"Y"
														,"M"
														,"B"
														,"SB"
														,"F"
														,"V"
														,"S"
														,"T"
														,"ST"
														,"C"
														,"LC"
														,"T"
														,"LT"
														,"ST"
														,"LST"
														,"C"
														,"LC"
														,"D"
														,"W"
														,"SW"
														,"L"
		};

		#endregion

		#region 内部クラス

		// =========================================================
		/// <summary>
		/// 有効デバイスレンジ（グラフパネルで使用）
		/// </summary>
		// =========================================================
		public class RangeData
		{
			/// <summary>
			/// コンストラクタ
			/// </summary>
			/// <param name="start">開始位置</param>
			/// <param name="capacity">点数</param>
			/// <param name="capaOfPoint">オブジェクトの点数</param>
			/// <param name="radixType">基数</param>
			public RangeData(uint start, uint capacity, uint capaOfPoint, RadixType radixType )
			{
				// All values are fixed at construction, so an update replaces the whole RangeData
				// rather than changing it.
				m_start = start;
				m_capacity = capacity;
				m_capacityOfPoints = capaOfPoint;
				m_radixType = radixType;
			}

            /// <summary>
            /// 開始位置
            /// </summary>
            public uint Start
            {
                get{ return m_start; }
            }

            /// <summary>
            /// 終了位置を返します。
            /// NOTE:点数がオブジェクトの占有する点数より小さい場合の仕様があいまい。
            /// </summary>
            public uint End
            {
                // End is the last word offset: start plus capacity times bit width divided by 16,
                // minus one, all in 32-bit unsigned arithmetic. For example, start 0 with 2048
                // one-bit points gives 128 words and End 127. 100 points of 64 bits give 400 words
                // and End 399. If the product is below 16, the division gives 0 and End wraps
                // below start.
                get{ return m_start + (m_capacity * m_capacityOfPoints / BITS_PER_WORD) - 1; }
            }

            /// <summary>
            /// 点数
            /// </summary>
            public uint Capacity
            {
                get{ return m_capacity; }
            }

            /// <summary>
            /// オブジェクトの持つ点数
            /// </summary>
            public uint CapacityOfPoints
            {
                get{ return m_capacityOfPoints; }
            }

      		/// <summary>
			/// 基数
			/// </summary>
            public RadixType RadixType
            {
				get { return m_radixType; }
            }
            #region field
            private UInt32 m_start;
            private UInt32 m_capacity;
            private UInt32 m_capacityOfPoints;
      		private RadixType m_radixType;
            #endregion field
		}

		// =========================================================
		/// <summary>
		/// デバイス種類
		/// </summary>
		// =========================================================
		public enum DataID : UInt32
		{
			/// <summary>
			/// LastValidDev is 0 and has no node ID in either of the control's node tables.
			/// </summary>
			LastValidDev = 0,
			X = 1,
			Y = 2,
			M = 3,
			B = 4,
			SB = 5,
			F = 6,
			V = 7,
			S = 8,
			/// <summary>
			/// TSTC, STSSTC, CSCC and LCSLCC are secondary entries. Each shares its node ID with T,
			/// ST, C or LC, and GetRange always gives them a bit width of 2.
			/// </summary>
			TSTC = 9,
			STSSTC = 10,
			CSCC = 11,
			LCSLCC = 12,
			T = 13,
			LT = 14,
			ST = 15,
			LST = 16,
			C = 17,
			LC = 18,
			D = 19,
			W = 20,
			SW = 21,
			L = 22,
			R = 23,
			/// <summary>
			/// HiSpeedCapa keys the memory capacity value that GetData adds after the ranges; it is
			/// not a RangeData.
			/// </summary>
			HiSpeedCapa = 24,
			/// <summary>
			/// Sentinel meaning that no secondary entry applies in UpdateDeviceRange.
			/// </summary>
			InValidDataID = 0xFFFFFFFF
		}

		#endregion

	}
}
