/*
 * Holds typed intermediate parameter values. A base class keeps a numeric type tag, and each
 * subclass sets its own tag in its constructor. Each subclass then wraps either one value (bool,
 * Int32, UInt32, Double, string, a device range) or a list (node IDs, device ranges, interrupt
 * entries, station records). Accessors pass outputs back through ref parameters and return
 * ErrorCode.CONTROL_SUCCESS; GetNodeIDAt is the one exception and returns 7 for an out-of-range
 * index. List holders are filled with their Add methods and read back by asking for the size
 * first, then fetching by index. The station, link-device and PDO mapping records set defaults in
 * their constructors and compare field by field, with nested records compared through their own
 * Equals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Utility.Constant;

namespace Mileria.GXW3.Utility.Managed.Parameter
{
	/// <summary>中間パラメータ生成／破棄処理クラス</summary>
	[Serializable]
	public class CGCParam_IntermediateParam : IGCParam_IntermediateParam
	{
		/// <summary>IntermediateType格納変数</summary>
		private UInt32 m_dwIntermediateType;
		
		// 関数
		/// <summary>コンストラクタ処理</summary>
		public CGCParam_IntermediateParam()
		{
			// Zero is the tag until a subclass constructor calls SetIntermediateType, so a plain
			// base instance reports 0 from GetIntermediateType.
			m_dwIntermediateType = 0;
		}

		/// <summary>中間パラメータオブジェクト破棄関数</summary>
		public virtual void DestroyObject()
		{
			// Disposal is optional: the cast yields null unless the runtime type implements
			// IDisposable, and in that case this method returns without doing anything. The method
			// is virtual, so a subclass may replace this behaviour entirely.
			var disposable = this as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
		}

		/// <summary>中間パラメータタイプ取得</summary>
		/// <returns>パラメータタイプ値</returns>
		public virtual UInt32 GetIntermediateType()
		{
			// Returns the tag last stored. Each subclass constructor in this file sets its own
			// tag, so the value tells which concrete holder sits behind a base reference, unless
			// SetIntermediateType is called again later.
			return m_dwIntermediateType;
		}

		/// <summary>中間パラメータタイプ設定</summary>
		/// <param name="dwIntermediateType">パラメータタイプ値</param>
		public void SetIntermediateType(UInt32 dwIntermediateType)
		{
			// This method is not virtual and does no validation: any UInt32 is accepted, and a
			// later call overwrites the tag set by a subclass constructor.
			m_dwIntermediateType = dwIntermediateType;
		}
	}

	/// <summary>配置変更情報格納クラス</summary>
	public class CGCParam_IntermediateParam_Arrange : CGCParam_IntermediateParam , IGCParam_IntermediateParam_Arrange
	{
		/// <summary>対象NodeID情報</summary>
		private readonly List<UInt32> m_stNodeIDArray = new List<UInt32>();

		/// <summary>コンストラクタ処理</summary>
		public CGCParam_IntermediateParam_Arrange()
		{
			// The base constructor has already set the tag to 0; this call replaces it with the
			// arrange-station tag.
			SetIntermediateType(enumIntermediateParamType.eIntermediateParamType_ArrangeStaInfo);
		}
		/// <summary>対象NodeID追加処理</summary>
		/// <param name="dwNodeID">NodeID</param>
		/// <returns>NodeID追加処理結果(0..正常 1以上は異常)</returns>
		public virtual UInt32 AddNodeID(UInt32 dwNodeID)
		{
			// Duplicates are kept and insertion order is preserved, so the indexes used by
			// GetNodeIDAt follow the order of the AddNodeID calls.
			m_stNodeIDArray.Add(dwNodeID);
			return (ErrorCode.CONTROL_SUCCESS);
		}
		/// <summary>対象NodeID数取得処理</summary>
		/// <param name="lpdwListSize">NodeID数保管バッファのポインタ</param>
		/// <returns>NodeID数取得処理結果(0..正常 1以上は異常)</returns>
		public virtual UInt32 GetNodeIDListSize(ref UInt32 lpdwListSize)
		{
			// Count is never negative, so the cast to UInt32 keeps the value; an empty holder
			// reports 0. No method in this class removes IDs, so this equals the number of
			// AddNodeID calls.
			lpdwListSize = (UInt32)m_stNodeIDArray.Count;
			return (ErrorCode.CONTROL_SUCCESS);
		}
		/// <summary>対象NodeID取得処理</summary>
		/// <param name="lpdwNodeID">NodeID保管バッファのポインタ</param>
		/// <param name="dwIndex">インデックス番号</param>
		/// <returns>NodeID取得処理結果(0..正常 1以上は異常)</returns>
		public virtual UInt32 GetNodeIDAt(ref UInt32 lpdwNodeID, UInt32 dwIndex)
		{
			// Bounds check against the current count. With three IDs stored, indexes 0 to 2 pass
			// and index 3 or above fails. dwIndex is unsigned, so there is no negative case to
			// test.
			if ((UInt32)m_stNodeIDArray.Count <= dwIndex)
			{
				// The output is written even on failure, set to 0, so the caller's variable never
				// keeps an older value. The caller must check the return code to tell this 0 apart
				// from a stored ID of 0.
				lpdwNodeID = 0;
				// This 7 is the only return value in the file other than
				// ErrorCode.CONTROL_SUCCESS.
				return (7);
			}
			var lpdwIDtmp = m_stNodeIDArray;
			// The cast to Int32 cannot overflow, because the check above guarantees dwIndex is
			// below Count. Example: with IDs 10, 20, 30 stored, index 1 gives 20.
			lpdwNodeID = lpdwIDtmp[(Int32)dwIndex];
			return (ErrorCode.CONTROL_SUCCESS);
		}
	}

	/// <summary>Bool値情報格納クラス</summary>
	public class CGCParam_IntermediateParam_Bool : CGCParam_IntermediateParam, IGCParam_IntermediateParam_Bool
	{
		/// <summary>bool値情報</summary>
		private bool m_bCondition;

		/// <summary>コンストラクタ処理</summary>
		public CGCParam_IntermediateParam_Bool()
		{
			// The condition reads false until SetCondition is called.
			m_bCondition = false;
			SetIntermediateType(enumIntermediateParamType.eIntermediateParamType_bool);
		}
		/// <summary>比較情報取得処理</summary>
		/// <param name="lpbCondition">Bool値保管バッファのポインタ</param>
		/// <returns>Bool値取得処理結果(0..正常 1以上は異常)</returns>
		public virtual UInt32 GetCondition(ref bool lpbCondition)
		{
			lpbCondition = m_bCondition;
			return (ErrorCode.CONTROL_SUCCESS);
		}
		/// <summary>比較情報設定処理</summary>
		/// <param name="bCondition">設置情報</param>
		/// <returns>Bool値設定処理結果(0..正常 1以上は異常)</returns>
		public virtual UInt32 SetCondition(bool bCondition)
		{
			m_bCondition = bCondition;
			return (ErrorCode.CONTROL_SUCCESS);
		}
	}

	/// <summary>ST_PARAM_DEVRANGE 格納構造体</summary>
	public class ST_PARAM_DEVRANGE {
		/// <summary>デバイス種別</summary>
		public UInt32 dwDevCode;
		/// <summary>デバイス先頭番号</summary>
		public UInt32 dwDevRangeTopDevNo;
		/// <summary>デバイス点数</summary>
		public UInt32 dwDevRangePoint;
		/// <summary>デバイス単位種別</summary>
		public UInt32 dwDevRangePointUnit;
		/// <summary>ラッチ属性</summary>
		public bool bLatchAttribute;

		/// <summary>同一内容チェック比較処理（throwなし）</summary>
		/// <param name="obj">比較対象</param>
		/// <returns>比較結果</returns>
		public override bool Equals(object obj)
		{
			// Equality needs a non-null argument of exactly the same runtime type. An instance of
			// a class derived from ST_PARAM_DEVRANGE therefore never equals a plain
			// ST_PARAM_DEVRANGE, even when every field matches.
			if (null != obj) {
				if (this.GetType().Equals(obj.GetType())) {
					var tmp = obj as ST_PARAM_DEVRANGE;
					if (null == tmp) {
						return false;
					}
					// All five fields must match. For example, two ranges that differ only in
					// bLatchAttribute compare unequal.
					return (((dwDevCode == tmp.dwDevCode) && (dwDevRangeTopDevNo == tmp.dwDevRangeTopDevNo) && (dwDevRangePoint == tmp.dwDevRangePoint) &&
							 (dwDevRangePointUnit == tmp.dwDevRangePointUnit) && (bLatchAttribute == tmp.bLatchAttribute)) ? true : false);
				}
			}
			return false;
		}

		/// <summary>HashCode取得処理（throwなし）</summary>
		/// <returns>自クラスのHashCode</returns>
		public override Int32 GetHashCode()
		{
			// Combines the same five fields that Equals compares, so equal ranges always get the
			// same hash. XOR lets different ranges collide: code 1 with top 2 and code 2 with top
			// 1, other fields equal, give the same hash.
			return (dwDevCode.GetHashCode() ^ dwDevRangeTopDevNo.GetHashCode() ^ dwDevRangePoint.GetHashCode() ^ 
					dwDevRangePointUnit.GetHashCode() ^ bLatchAttribute.GetHashCode());
		}

		/// <summary>コンストラクタ処理（初期化のみ）</summary>
		public ST_PARAM_DEVRANGE(ST_PARAM_DEVRANGE src)
		{
			// Copies field by field into a separate instance that later edits to src do not
			// affect. src must not be null, or the first read throws NullReferenceException.
			dwDevCode = src.dwDevCode;
			dwDevRangeTopDevNo = src.dwDevRangeTopDevNo;
			dwDevRangePoint = src.dwDevRangePoint;
			dwDevRangePointUnit = src.dwDevRangePointUnit;
			bLatchAttribute = src.bLatchAttribute;
		}

		/// <summary>コンストラクタ処理（初期化のみ）</summary>
		/// <param name="devCode">デバイス種別</param>
		/// <param name="devRangeTopDevNo">デバイス先頭番号</param>
		/// <param name="devRangePoint">デバイス点数</param>
		/// <param name="devRangePointUnit">デバイス単位種別</param>
		/// <param name="latchAttribute">ラッチ属性</param>
		public ST_PARAM_DEVRANGE(UInt32 devCode, UInt32 devRangeTopDevNo, UInt32 devRangePoint,
							 UInt32 devRangePointUnit, bool latchAttribute
			)
		{
			dwDevCode = devCode;
			dwDevRangeTopDevNo = devRangeTopDevNo;
			dwDevRangePoint = devRangePoint;
			dwDevRangePointUnit = devRangePointUnit;
			bLatchAttribute = latchAttribute;
		}

		/// <summary>コンストラクタ処理（初期化のみ）</summary>
		public ST_PARAM_DEVRANGE()
		{
			// The parameterless defaults are device code 0, top number 0, one point, unit 1 and
			// latch off.
			dwDevCode = 0;
			dwDevRangeTopDevNo = 0;
			dwDevRangePoint = 1;
			dwDevRangePointUnit = 1;
			bLatchAttribute = false;
		}
	}

	/// <summary>DevRange情報格納クラス</summary>
	public class CGCParam_IntermediateParam_DevRange : CGCParam_IntermediateParam, IGCParam_IntermediateParam_DevRange
	{
		/// <summary>対象ST_PARAM_DEVRANGE情報</summary>
		private ST_PARAM_DEVRANGE m_stDevRange;
		
		// 関数
		/// <summary>コンストラクタ処理</summary>
		public CGCParam_IntermediateParam_DevRange()
		{
			SetIntermediateType(enumIntermediateParamType.eIntermediateParamType_DevRange);
            // The holder starts with a default ST_PARAM_DEVRANGE rather than null, so GetDevRange
            // returns an object even before SetDevRange is called.
            m_stDevRange = new ST_PARAM_DEVRANGE();
		}
		/// <summary>対象ST_PARAM_DEVRANGE取得処理</summary>
		/// <param name="lpstDevRange">デバイスの情報保管バッファのポインタ</param>
		/// <returns>ST_PARAM_DEVRANGE取得処理結果(0..正常 1以上は異常)</returns>
		public virtual UInt32 GetDevRange(ref ST_PARAM_DEVRANGE lpstDevRange)
		{
            // Returns the stored reference itself, not a copy, so changing fields through the
            // returned object changes what this holder keeps. Use the copy constructor when an
            // independent value is needed.
            lpstDevRange = m_stDevRange;
			return (ErrorCode.CONTROL_SUCCESS);
		}
		/// <summary>対象ST_PARAM_DEVRANGE設定処理</summary>
		/// <param name="stDevRange">デバイスの情報</param>
		/// <returns>ST_PARAM_DEVRANGE設定処理結果(0..正常 1以上は異常)</returns>
		public virtual UInt32 SetDevRange(ST_PARAM_DEVRANGE stDevRange)
		{
			// Stores the caller's reference as given, including null. Later edits to the passed
			// object are visible through GetDevRange.
			m_stDevRange = stDevRange;
			return (ErrorCode.CONTROL_SUCCESS);
		}
	}

	/// <summary>ST_PARAM_DEVRANGE リスト格納クラス</summary>
	public class CGCParam_IntermediateParam_DevRangeList : CGCParam_IntermediateParam, IGCParam_IntermediateParam_DevRangeList
	{
		/// <summary>対象ST_PARAM_DEVRANGE情報</summary>
		private List<ST_PARAM_DEVRANGE>	m_stDevRangeArray;

		/// <summary>コンストラクタ処理</summary>
		public CGCParam_IntermediateParam_DevRangeList()
		{
			SetIntermediateType(enumIntermediateParamType.eIntermediateParamType_DevRangeList);
            // The list is created here, so the add, size and indexed getters never meet a null
            // list.
            m_stDevRangeArray = new List<ST_PARAM_DEVRANGE>();
		}
		/// <summary>対象ST_PARAM_DEVRANGE追加処理</summary>
		/// <param name="stDevRange">デバイスの情報</param>
		/// <returns>ST_PARAM_DEVRANGE追加処理結果(0..正常 1以上は異常)</returns>
		public virtual UInt32 AddDevRange(ST_PARAM_DEVRANGE stDevRange)
		{
			// Entries are kept by reference, in insertion order, and duplicates are kept. Nothing
			// checks for null, so a null entry can be added and later returned.
			m_stDevRangeArray.Add(stDevRange);
			return (ErrorCode.CONTROL_SUCCESS);
		}
		/// <summary>対象ST_PARAM_DEVRANGE数取得処理</summary>
		/// <param name="lpdwListSize">ST_PARAM_DEVRANGE数保管バッファのポインタ</param>
		/// <returns>ST_PARAM_DEVRANGE数取得処理結果(0..正常 1以上は異常)</returns>
		public virtual UInt32 GetDevRangeListSize(ref UInt32 lpdwListSize)
		{
			// No method in this class removes entries, so this is the number of AddDevRange calls
			// made so far, or 0 when none were made.
			lpdwListSize = (UInt32)m_stDevRangeArray.Count;
			return (ErrorCode.CONTROL_SUCCESS);
		}
		/// <summary>対象ST_PARAM_DEVRANGE取得処理</summary>
		/// <param name="lpstDevRange">デバイスの情報保管バッファのポインタ</param>
		/// <param name="dwIndex">インデックス番号</param>
		/// <returns>ST_PARAM_DEVRANGE取得処理結果(0..正常 1以上は異常)</returns>
		public virtual UInt32 GetDevRangeAt(ref ST_PARAM_DEVRANGE lpstDevRange, UInt32 dwIndex)
		{
			// The index is not checked here. It is cast to Int32 and passed to the List indexer,
			// which throws ArgumentOutOfRangeException when it is not below the count, so read
			// GetDevRangeListSize first and keep the index below it.
			var dwDevRangeTmp = m_stDevRangeArray;
			lpstDevRange = dwDevRangeTmp[(Int32)dwIndex];
			return (ErrorCode.CONTROL_SUCCESS);
		}
	}

	/// <summary>Int値情報格納クラス</summary>
	public class CGCParam_IntermediateParam_Integer : CGCParam_IntermediateParam, IGCParam_IntermediateParam_Integer
	{
		/// <summary>int値情報</summary>
		private Int32 m_lInteger;

		/// <summary>コンストラクタ処理</summary>
		public CGCParam_IntermediateParam_Integer()
		{
			m_lInteger = 0;
			SetIntermediateType(enumIntermediateParamType.eIntermediateParamType_Integer);
		}
		/// <summary>比較情報取得処理</summary>
		/// <param name="lplValue">int値保管バッファのポインタ</param>
		/// <returns>Int値取得処理結果(0..正常 1以上は異常)</returns>
		public virtual UInt32 GetInteger(ref Int32 lplValue)
		{
			lplValue = m_lInteger;
			return (ErrorCode.CONTROL_SUCCESS);
		}
		/// <summary>比較情報設定処理</summary>
		/// <param name="lValue">設置情報</param>
		/// <returns>Int値設定処理結果(0..正常 1以上は異常)</returns>
		public virtual UInt32 SetInteger(Int32 lValue)
		{
			m_lInteger = lValue;
			return (ErrorCode.CONTROL_SUCCESS);
		}
	}

	/// <summary>文字列情報格納クラス</summary>
	public class CGCParam_IntermediateParam_Text : CGCParam_IntermediateParam, IGCParam_IntermediateParam_Text
	{
		/// <summary>文字列情報</summary>
		private string m_szText;

		/// <summary>コンストラクタ処理</summary>
		public CGCParam_IntermediateParam_Text()
		{
			SetIntermediateType(enumIntermediateParamType.eIntermediateParamType_Text);
			// The text starts as an empty string rather than null. SetText accepts null, and
			// GetText then returns null.
			m_szText = "";
		}
		/// <summary>文字列値取得処理</summary>
		/// <param name="lpszText">string値保管</param>
		/// <returns>文字列値取得処理結果(0..正常 1以上は異常)</returns>
		public virtual UInt32 GetText(ref string lpszText)
		{
			lpszText = m_szText;
			return (ErrorCode.CONTROL_SUCCESS);
		}
		/// <summary>設定情報設定処理</summary>
		/// <param name="szText">設置情報</param>
		/// <returns>文字列値設定処理結果(0..正常 1以上は異常)</returns>
		public virtual UInt32 SetText(string szText)
		{
			m_szText = szText;
			return (ErrorCode.CONTROL_SUCCESS);
		}
	}

	/// <summary>Double型値情報格納クラス</summary>
	public class CGCParam_IntermediateParam_TimeSpan : CGCParam_IntermediateParam, IGCParam_IntermediateParam_TimeSpan
	{
		/// <summary>Double型値情報</summary>
		private Double m_dfTimeSpan;

		/// <summary>コンストラクタ処理</summary>
		public CGCParam_IntermediateParam_TimeSpan()
		{
			m_dfTimeSpan = 0;
			SetIntermediateType(enumIntermediateParamType.eIntermediateParamType_TimeSpan);
		}
		/// <summary>Double型値情報取得処理</summary>
		/// <param name="lpdfTimeSpan">Double型値情報保管バッファのポインタ</param>
		/// <returns>Double型値情報取得処理結果(0..正常 1以上は異常)</returns>
		public virtual UInt32 GetTimeSpan(ref Double lpdfTimeSpan)
		{
			lpdfTimeSpan = m_dfTimeSpan;
			return (ErrorCode.CONTROL_SUCCESS);
		}
		/// <summary>Double型値情報設定処理</summary>
		/// <param name="dfTimeSpan">Double型値情報</param>
		/// <returns>Double型値情報設定処理結果(0..正常 1以上は異常)</returns>
		public virtual UInt32 SetTimeSpan(Double dfTimeSpan)
		{
			// The Double is stored without any unit conversion or range check, so GetTimeSpan
			// returns exactly the value passed here.
			m_dfTimeSpan = dfTimeSpan;
			return (ErrorCode.CONTROL_SUCCESS);
		}
	}

	/// <summary>UInt値情報格納クラス</summary>
	[Serializable]
	public class CGCParam_IntermediateParam_UInteger : CGCParam_IntermediateParam, IGCParam_IntermediateParam_UInteger
	{
		/// <summary>int値情報</summary>
		private UInt32 m_dwUInteger;
		/// <summary>コンストラクタ処理</summary>
		public CGCParam_IntermediateParam_UInteger()
		{
			m_dwUInteger = 0;
			SetIntermediateType(enumIntermediateParamType.eIntermediateParamType_UInteger);
		}
		/// <summary>比較情報取得処理</summary>
		/// <param name="lpdwValue">UInt値保管バッファのポインタ</param>
		/// <returns>UInt32値取得処理結果(0..正常 1以上は異常)</returns>
		public virtual UInt32 GetUInteger(ref UInt32 lpdwValue)
		{
			lpdwValue = m_dwUInteger;
			return (ErrorCode.CONTROL_SUCCESS);
		}
		/// <summary>比較情報設定処理</summary>
		/// <param name="dwValue">設置情報</param>
		/// <returns>UInt32値設定処理結果(0..正常 1以上は異常)</returns>
		public virtual UInt32 SetUInteger(UInt32 dwValue)
		{
			m_dwUInteger = dwValue;
			return (ErrorCode.CONTROL_SUCCESS);
		}
	}

	/// <summary>ST_PARAM_INTERRUPT情報格納クラス</summary>
	public class ST_PARAM_INTERRUPT
	{
		/// <summary>割込優先度</summary>
		public UInt32 dwPriority;
		/// <summary>割込ポインタ番号</summary>
		public UInt32 dwPointerNo;

		/// <summary>コンストラクタ</summary>
		public ST_PARAM_INTERRUPT() 
		{
			// A new interrupt entry has priority 8 and pointer number 0.
			dwPriority = 8;
			dwPointerNo = 0;
		}
	}

	/// <summary>ST_PARAM_INTERRUPT情報格納クラス</summary>
	public class CGCParam_IntermediateParam_InterruptPriority : CGCParam_IntermediateParam,IGCParam_IntermediateParam_InterruptPriority
	{
		/// <summary>割込み情報格納配列</summary>
		private List<ST_PARAM_INTERRUPT> m_stInterruptArray;

		/// <summary>コンストラクタ処理</summary>
		public CGCParam_IntermediateParam_InterruptPriority()
		{
			SetIntermediateType(enumIntermediateParamType.eIntermediateParamType_InterruptPriority);
            // The list is created here; entries are added only through AddData.
            m_stInterruptArray = new List<ST_PARAM_INTERRUPT>();
		}
		/// <summary>ST_PARAM_INTERRUPT追加処理</summary>
		/// <param name="stInterrupt">割込み情報</param>
		/// <returns>処理結果</returns>
		public virtual UInt32 AddData(ST_PARAM_INTERRUPT stInterrupt)
		{
			// Entries are kept by reference, in insertion order, with duplicates kept.
			m_stInterruptArray.Add(stInterrupt);
			return (ErrorCode.CONTROL_SUCCESS);
		}
		/// <summary>割込み情報数の取得</summary>
		/// <param name="lpdwListSize">割込み情報数格納ポインタ</param>
		/// <returns>処理結果</returns>
		public virtual UInt32 GetListSize(ref UInt32 lpdwListSize)
		{
			// Equals the number of AddData calls made so far, because nothing in this class
			// removes entries.
			lpdwListSize = (UInt32)m_stInterruptArray.Count;
			return (ErrorCode.CONTROL_SUCCESS);
		}
		/// <summary>割込み情報取得</summary>
		/// <param name="dwIndex">参照情報のインデックス</param>
		/// <param name="lpstInterrupt">割込み情報格納ポインタ</param>
		/// <returns>処理結果</returns>
		public virtual UInt32 GetAtData(UInt32 dwIndex, ref ST_PARAM_INTERRUPT lpstInterrupt)
		{
			var stInterruptArray = m_stInterruptArray;
			// The index is not range-checked, so an index at or past the count makes the List
			// indexer throw. The argument order here is index first and output second, unlike
			// GetDevRangeAt and GetNetCCompositionAt.
			lpstInterrupt = stInterruptArray[(Int32)dwIndex];
			return (ErrorCode.CONTROL_SUCCESS);
		}
	}

	/// <summary>局link情報格納クラス</summary>
	public class ST_PARAM_NET_LINKDEV
	{
		/// <summary>点数（デフォルト:0x0）</summary>
		public UInt32 dwDevPoint;
		/// <summary>先頭デバイス番号（デフォルト:0xFFFF）</summary>
		public UInt32 dwTopDevNo;

		/// <summary>コンストラクタ処理</summary>
		public ST_PARAM_NET_LINKDEV()
		{
			// A new link device has 0 points and top number 65535. IsDefault(false) accepts this
			// state; IsDefault(true) returns false for it because it expects 0xFFFFFFFF as the top
			// number.
			dwDevPoint = 0;
			dwTopDevNo = 65535;
		}

		/// <summary>IsDefault取得処理</summary>
		/// <returns>Default判定結果</returns>
		public bool IsDefault(bool bDefdw)
		{
			// bDefdw selects the extended default top number 0xFFFFFFFF instead of 0xFFFF.
			return ((0 == dwDevPoint && (bDefdw ? 0xFFFFFFFF : 0xFFFF) == dwTopDevNo) ? true : false);
		}

		/// <summary>ラストデバイス番号取得処理</summary>
		/// <returns>ラストデバイス番号</returns>
		public UInt32 GetLastDevNo()
		{
			// The last number is top plus count minus one: top 0x100 with 16 points gives 0x10F.
			// With the defaults (0 points, top 65535) the result is 65534, one below the top. With
			// 0 points and top 0, the unsigned arithmetic wraps to 0xFFFFFFFF unless overflow
			// checking is enabled.
			return dwDevPoint + dwTopDevNo - 1;
		}

		/// <summary>同一内容チェック比較処理（throwなし）</summary>
		/// <param name="obj">比較対象</param>
		/// <returns>比較結果</returns>
		public override bool Equals(object obj)
		{
			if (null == obj) {
				return false;
			}

			// This check uses as rather than an exact type match, so an instance of a derived
			// class can compare equal when both fields match.
			var tmp = obj as ST_PARAM_NET_LINKDEV;
			if (null == tmp) {
				return false;
			}

			//値を比較する
			if ((dwDevPoint == tmp.dwDevPoint) && (dwTopDevNo == tmp.dwTopDevNo)) {
				return true;
			}
			return false;
		}
	}

	/// <summary>局link情報格納クラス</summary>
	public class ST_PARAM_NETCOMPOSITION_LINKDEV
	{
		/// <summary>RX局network番号情報</summary>
		public ST_PARAM_NET_LINKDEV stRXDevice;
		/// <summary>RY局network番号情報</summary>
		public ST_PARAM_NET_LINKDEV stRYDevice;
		/// <summary>RWr局network番号情報</summary>
		public ST_PARAM_NET_LINKDEV stRWrDevice;
		/// <summary>RWw局network番号情報</summary>
		public ST_PARAM_NET_LINKDEV stRWwDevice;
		/// <summary>LB局network番号情報</summary>
		public ST_PARAM_NET_LINKDEV stLBDevice;
		/// <summary>LW局network番号情報</summary>
		public ST_PARAM_NET_LINKDEV stLWDevice;

		/// <summary>コンストラクタ処理</summary>
		public ST_PARAM_NETCOMPOSITION_LINKDEV()
		{
			// Each of the six sub-records gets its own instance, so changing one never affects
			// another, and each starts with 0 points and top 65535.
			stRXDevice = new ST_PARAM_NET_LINKDEV();
			stRYDevice = new ST_PARAM_NET_LINKDEV();
			stRWrDevice = new ST_PARAM_NET_LINKDEV();
			stRWwDevice = new ST_PARAM_NET_LINKDEV();
			stLBDevice = new ST_PARAM_NET_LINKDEV();
			stLWDevice = new ST_PARAM_NET_LINKDEV();
		}

		/// <summary>同一内容チェック比較処理（throwなし）</summary>
		/// <param name="obj">比較対象</param>
		/// <returns>比較結果</returns>
		public override bool Equals(object obj)
		{
			// bEquals is just true, so each test below means "the sub-record's Equals returned
			// true". All six must hold, tested in the order RX, RY, RWr, RWw, LB, LW; the first
			// mismatch drops through to false.
			var bEquals = true;
			if (null == obj) {
				return false;
			}

			var tmp = obj as ST_PARAM_NETCOMPOSITION_LINKDEV;
			if (null == tmp) {
				return false;
			}

			//値を比較する
			if (bEquals == this.stRXDevice.Equals(tmp.stRXDevice)) {
				if (bEquals == this.stRYDevice.Equals(tmp.stRYDevice)) {
					if (bEquals == this.stRWrDevice.Equals(tmp.stRWrDevice)) {
						if (bEquals == this.stRWwDevice.Equals(tmp.stRWwDevice)) {
							if (bEquals == this.stLBDevice.Equals(tmp.stLBDevice)) {
								if (bEquals == this.stLWDevice.Equals(tmp.stLWDevice)) {
									return true;
								}
							}
						}
					}
				}
			}
			return false;
		}
	}

	/// <summary>PDOマッピングLOD情報格納クラス</summary>
	public class ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY
	{
		/// <summary>データタイプ</summary>
		public byte ucDataType;
		/// <summary>サブインデックス</summary>
		public byte ucSubIndex;
		/// <summary>インデックス</summary>
		public UInt16 wIndex;

		/// <summary>コンストラクタ処理</summary>
		public ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY()
		{
			ucDataType = 0;
			ucSubIndex = 0;
			wIndex = 0;
		}

		/// <summary>同一内容チェック比較処理（throwなし）</summary>
		/// <param name="obj">比較対象</param>
		/// <returns>比較結果</returns>
		public override bool Equals(object obj)
		{
			if (null == obj) {
				return false;
			}

			// The type test uses as, so derived instances qualify; then the three fields below
			// must all match.
			var tmp = obj as ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY;
			if (null == tmp) {
				return false;
			}

			//値を比較する
			if ((ucDataType == tmp.ucDataType) && (ucSubIndex == tmp.ucSubIndex) && (wIndex == tmp.wIndex)) {
				return true;
			}
			return false;
		}
	}

	/// <summary>PDOマッピング情報格納クラス</summary>
	public class ST_PARAM_NETCOMPOSITION_PDOMAPPING
	{
		/// <summary>軸ID</summary>
		public byte ucAxisID;
		/// <summary>PDO構成情報</summary>
		public UInt16 wPDOConfig;
		/// <summary>PDOマッピング情報</summary>
		public UInt16 wPDOMapping;
		/// <summary>メモリアドレス</summary>
		public UInt16 wMemoryAddress;
		/// <summary>登録情報数</summary>
		public byte ucDataCount;
		/// <summary>PDOマッピングLOD情報</summary>
		public List<ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY> stMappingEntry;

		/// <summary>コンストラクタ処理</summary>
		public ST_PARAM_NETCOMPOSITION_PDOMAPPING()
		{
			ucAxisID = 0;
			wPDOConfig = 0;
			wPDOMapping = 0;
			wMemoryAddress = 0;
			ucDataCount = 0;
			// A new mapping has zero in every scalar and an empty entry list, so ucDataCount and
			// the list length agree at 0 until a caller changes either one.
			stMappingEntry = new List<ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY>();
		}

		/// <summary>同一内容チェック比較処理（throwなし）</summary>
		/// <param name="obj">比較対象</param>
		/// <returns>比較結果</returns>
		public override bool Equals(object obj)
		{
			if (null == obj) {
				return false;
			}

			var tmp = obj as ST_PARAM_NETCOMPOSITION_PDOMAPPING;
			if (null == tmp) {
				return false;
			}

			//登録情報数の確認
			if (ucDataCount != tmp.ucDataCount) {
				// The cheapest test runs first: a different ucDataCount ends the comparison before
				// any entry is examined.
				return false;
			}

			//PDOマッピングLOD情報を比較する
			for (var i = 0; i < stMappingEntry.Count; i++) {
				// Entries are compared position by position over this instance's list, so order
				// matters: the same entries in a different order compare unequal. The two list
				// lengths are not compared; only ucDataCount is, just above.
				if (false == stMappingEntry[i].Equals(tmp.stMappingEntry[i])) {
					return false;
				}
			}

			//Private情報を比較する
			if ((ucAxisID == tmp.ucAxisID) && (wPDOConfig == tmp.wPDOConfig) && (wPDOMapping == tmp.wPDOMapping) && (wMemoryAddress == tmp.wMemoryAddress)) {
				// Last, the four scalar fields must all match; the entries were already checked
				// above.
				return true;
			}
			return false;
		}
	}

	/// <summary>局情報格納クラス</summary>
	public class ST_PARAM_NETCCOMPOSITION
	{
		/// <summary>局番</summary>
		public UInt32 dwStNo;
		/// <summary>局種別</summary>
		public UInt32 dwStationType;
		/// <summary>占有数</summary>
		public UInt32 dwOccupationCnt;
		/// <summary>共有グループ</summary>
		public UInt32 dwShareGroup;
		/// <summary>予備局</summary>
		public UInt32 dwReserveSt;
		/// <summary>エラー局</summary>
		public UInt32 dwErrInvalidSt;
		/// <summary>系切替</summary>
		public UInt32 dwSystemSwitching;
		///<summary>ペアリング設定情報</summary>
		public UInt32 dwPairing;
		/// <summary>同期設定情報</summary>
		public UInt32 dwSyncSetting;

		/// <summary>局名</summary>
		public string szUnitName;
		/// <summary>コメント</summary>
		public string szComment;

		/// <summary>E-RW先頭アドレス</summary>
		public UInt32 dwLW1Address;
		/// <summary>E-RW先点数</summary>
		public UInt32 dwLW1Point;
		/// <summary>E-RB先頭アドレス</summary>
		public UInt32 dwLB1Address;
		/// <summary>E-RB先点数</summary>
		public UInt32 dwLB1Point;
		/// <summary>E-W先頭アドレス</summary>
		public UInt32 dwLW2Address;
		/// <summary>E-W先点数</summary>
		public UInt32 dwLW2Point;
		/// <summary>E-B先頭アドレス</summary>
		public UInt32 dwLB2Address;
		/// <summary>E-B先点数</summary>
		public UInt32 dwLB2Point;

		/// <summary>Ethernet-Y1先起動先頭アドレス</summary>
		public UInt32 dwLocalLY1Address;
		/// <summary>Ethernet-Y1先起動点数</summary>
		public UInt32 dwLocalLY1Point;
		/// <summary>マスタ－Ethernet-X1先頭アドレス</summary>
		public UInt32 dwMasterRcvLX1Address;
		/// <summary>Ethernet-X1先起動先頭アドレス</summary>
		public UInt32 dwLocalLX1Address;
		/// <summary>Ethernet-X1先起動点数</summary>
		public UInt32 dwLX1Point;
		/// <summary>マスタ－Ethernet-Y1先頭アドレス</summary>
		public UInt32 dwMasterSndLY1Address;

		/// <summary>Ethernet-Y2先起動先頭アドレス</summary>
		public UInt32 dwLocalLY2Address;
		/// <summary>Ethernet-Y2先起動点数</summary>
		public UInt32 dwLocalLY2Point;
		/// <summary>マスタ－Ethernet-X2先頭アドレス</summary>
		public UInt32 dwMasterRcvLX2Address;
		/// <summary>Ethernet-X2先起動先頭アドレス</summary>
		public UInt32 dwLocalLX2Address;
		/// <summary>Ethernet-X2先起動点数</summary>
		public UInt32 dwLX2Point;
		/// <summary>マスタ－Ethernet-Y2先頭アドレス</summary>
		public UInt32 dwMasterSndLY2Address;

		/// <summary>CC-RWw先先頭アドレス</summary>
		public UInt32 dwRWwAddress;
		/// <summary>CC-RWw先点数</summary>
		public UInt32 dwRWwPoint;
		/// <summary>CC-RWr先先頭アドレス</summary>
		public UInt32 dwRWrAddress;
		/// <summary>CC-RWr先点数</summary>
		public UInt32 dwRWrPoint;

		/// <summary>CC-Y先起動先頭アドレス</summary>
		public UInt32 dwLocalRYAddress;
		/// <summary>CC-Y先起動点数</summary>
		public UInt32 dwLocalRYPoint;
		/// <summary>マスタ－CC-X先頭アドレス</summary>
		public UInt32 dwMasterRcvRXAddress;
		/// <summary>CC-X先起動先頭アドレス</summary>
		public UInt32 dwLocalRXAddress;
		/// <summary>CC-X先起動点数</summary>
		public UInt32 dwRXPoint;
		/// <summary>マスタ－CC-Y先頭アドレス</summary>
		public UInt32 dwMasterSndRYAddress;

		/// <summary>マウント設定通番</summary>
		public UInt32 dwMountNo;
		/// <summary>モーションマスタ設定情報</summary>
		public UInt32 dwMotionMaster;
		/// <summary>子局パラメータ配信設定</summary>
		public UInt32 dwSlaveParamDelivery;
		/// <summary>PDOマッピング個数</summary>
		public UInt32 dwPDOMappingCount;

		/// <summary>IPアドレス</summary>
		public UInt32 dwIPAddress;
		/// <summary>サブネットマスク</summary>
		public UInt32 dwSubnetMask;
		/// <summary>デフォルトゲートウェイ</summary>
		public UInt32 dwDefaultGateway;
		/// <summary>通信周期</summary>
		public UInt32 dwCommunicationCycle;
		/// <summary>定値伝送状態</summary>
		public UInt32 dwStationFixedMode;
		/// <summary>定値伝送値</summary>
		public UInt32 dwStationFixedModeValue;
		///<summary>送受信フレームサイクル</summary>
		public UInt32 dwFrameCycle;

		/// <summary>デバイス設定情報</summary>
		public ST_PARAM_NETCOMPOSITION_LINKDEV stLinkDevSetting;
		/// <summary>送信Bit先頭アドレス</summary>
		public UInt32 dwSendBitAddress;
		///<summary>送信Word先頭アドレス</summary>
		public UInt32 dwSendWordAddress;
		///<summary>受信Bit先頭アドレス</summary>
		public UInt32 dwRecvBitAddress;
		/// <summary>受信Word先頭アドレス</summary>
		public UInt32 dwRecvWordAddress;
		///<summary>リンクリレー先頭アドレス</summary>
		public UInt32 dwLinkRelayAddress;
		///<summary>リンクレジスタ先頭アドレス</summary>
		public UInt32 dwLinkRegisterAddress;
		///<summary>ステータスレジスタ先頭アドレス</summary>
		public UInt32 dwStsWAddress;
		/// <summary>PDOマッピング（DevRange）</summary>
		public List<ST_PARAM_NETCOMPOSITION_PDOMAPPING> stPDOMapping;
		/// <summary>システム一貫設定情報 安全信号出力先頭アドレス</summary>
		public UInt32 dwSafetyOutputAddress;
		/// <summary>システム一貫設定情報 安全信号入力先頭アドレス</summary>
		public UInt32 dwSafetyInputAddress;
		/// <summary>システム一貫設定情報 プロトコルバージョン</summary>
		public byte ucSafetyProtocolVersion;
		/// <summary>システム一貫設定情報 入出力サイズ</summary>
		public UInt16 wSDataSize;
		/// <summary>システム一貫設定情報 ベンダーコード</summary>
		public UInt16 wVendorCode;
		/// <summary>システム一貫設定情報 機器製造者コード</summary>
		public UInt32 dwVendorUnitNameCode;
		/// <summary>システム一貫設定情報 安全フィールドネットワークにおける機器バージョン</summary>
		public UInt16 wUnitTechnicalVersion;
		/// <summary>フォーム名</summary>
		public string szFormName;
		/// <summary>局番サブID</summary>
		public UInt16 wStationSubID; // 2012_0427_20XX_4CPU対応局番は尻尾付き3001以上を認める
		///<summary>マルチドロップ上の局番</summary>
		public byte byteMultiDropStationNo;
		///<summary>局の拡張ユニット数</summary>
		public byte byteExtensionUnitCount;
		///<summary>モードコード拡張対応可否フラグ</summary>
		public bool bSupportModeCodeEx;
		///<summary>メーカーコード</summary>
		public UInt16 wVendorCodeProfile;
		///<summary>形式番号（上位4桁）</summary>
		public UInt32 dwModelCode;
		///<summary>形式番号（下位2バイト）</summary>
		public UInt16 wModelCodeEx;
		///<summary>バージョン仕様種別</summary>
		public UInt16 wVersionPolicyType;
		///<summary>バージョン番号</summary>
		public UInt16 wVersion;
		/// <summary>CC-Linkモニタ設定情報 サイクリックトークン応答時間</summary>
		public byte ucCyclicTokenResponseTime;
		/// <summary>CC-Linkモニタ設定情報 認証クラス設定</summary>
		public byte ucAuthenticationClassSetting;
		
		/// <summary>定義局、ネットワークパラメータ、CC-Link情報、上位ネットワーク局情報 ネットワークラベル使用</summary>
		public bool bUsedNetworkLabel;
		/// <summary>定義局、ネットワークパラメータ 巡回伝送分散設定</summary>
		public bool bCyclicTransmissionDispersionSetting;
		/// <summary>GUID</summary>
		public System.ValueType stGuid;
		/// <summary>LW/LBの送受信周期情報</summary>
		public UInt32 dwCommunicationCycleLBLW;

		/// <summary>コンストラクタ処理</summary>
		public ST_PARAM_NETCCOMPOSITION()
		{
			// Numeric identity and setting fields start at 0 and both strings start empty. Equals
			// and GetHashCode call methods on szUnitName and szComment, so they work on a freshly
			// built record.
			dwStNo = 0;
			dwStationType = 0;
			dwOccupationCnt = 0;
			dwShareGroup = 0;
			dwReserveSt = 0;
			dwErrInvalidSt = 0;
			dwSystemSwitching = 0;
			dwPairing = 0;
			dwSyncSetting = 0;
			szUnitName = "";
			szComment = "";
			// Address fields start at all-ones values, some 32 bits wide (0xFFFFFFFF) and some 16
			// bits wide (0xFFFF), and every point count starts at 0. Equals compares exact values,
			// so the width used for a field matters when comparing records.
			dwLW1Address = 0xFFFFFFFF;
			dwLW1Point = 0;
			dwLB1Address = 0xFFFF;
			dwLB1Point = 0;
			dwLW2Address = 0xFFFFFFFF;
			dwLW2Point = 0;
			dwLB2Address = 0xFFFF;
			dwLB2Point = 0;
			dwLocalLY1Address = 0xFFFF;
			dwLocalLY1Point = 0;
			dwMasterRcvLX1Address = 0xFFFF;
			dwLocalLX1Address = 0xFFFF;
			dwLX1Point = 0;
			dwMasterSndLY1Address = 0xFFFF;
			dwLocalLY2Address = 0xFFFF;
			dwLocalLY2Point = 0;
			dwMasterRcvLX2Address = 0xFFFF;
			dwLocalLX2Address = 0xFFFF;
			dwLX2Point = 0;
			dwMasterSndLY2Address = 0xFFFF;
			dwRWwAddress = 0xFFFF;
			dwRWwPoint = 0;
			dwRWrAddress = 0xFFFF;
			dwRWrPoint = 0;
			dwLocalRYAddress = 0xFFFF;
			dwLocalRYPoint = 0;
			// dwMasterRcvRXAddress and dwMasterSndRYAddress start at 0 instead of an all-ones
			// value.
			dwMasterRcvRXAddress = 0x0000;
			dwLocalRXAddress = 0xFFFF;
			dwRXPoint = 0;
			dwMasterSndRYAddress = 0x0000;
			dwMountNo = 0;
			dwMotionMaster = 0;
			dwSlaveParamDelivery = 0;
			dwPDOMappingCount = 0;
			dwIPAddress = 0;
			dwSubnetMask = 0;
			dwDefaultGateway = 0;
			dwCommunicationCycle = 0xff;
			dwStationFixedMode = 0;
			dwStationFixedModeValue = 0;
			dwFrameCycle = 1;
			// The nested link-device record is created here, so Equals can call
			// stLinkDevSetting.Equals on a fresh record.
			stLinkDevSetting = new ST_PARAM_NETCOMPOSITION_LINKDEV();
			dwSendBitAddress = 0xFFFFFFFF;
			dwSendWordAddress = 0xFFFFFFFF;
			dwRecvBitAddress = 0xFFFFFFFF;
			dwRecvWordAddress = 0xFFFFFFFF;
			dwLinkRelayAddress = 0xFFFFFFFF;
			dwLinkRegisterAddress = 0xFFFFFFFF;
			dwStsWAddress = 0xFFFFFFFF;
			// The PDO mapping list starts empty and dwPDOMappingCount starts at 0. Adding to the
			// list does not update the count; the two are set separately.
			stPDOMapping = new List<ST_PARAM_NETCOMPOSITION_PDOMAPPING>();
			// These seven safety fields start at the all-ones combination that makes IsTSNSafety
			// return false; changing any one of them flips that result.
			dwSafetyOutputAddress = 0xFFFFFFFF;
			dwSafetyInputAddress = 0xFFFFFFFF;
			ucSafetyProtocolVersion = 0xFF;
			wSDataSize = 0xFFFF;
			wVendorCode = 0xFFFF;
			dwVendorUnitNameCode = 0xFFFFFFFF;
			wUnitTechnicalVersion = 0xFFFF;
			szFormName = "";
			wStationSubID = 0xFFFF;				// 2012_0427_20XX_4CPU対応局番は尻尾付き3001以上を認める
			byteMultiDropStationNo = 0xFF;
			byteExtensionUnitCount = 0xFF;
			bSupportModeCodeEx = false;
			wVendorCodeProfile = 0;
			dwModelCode = 0;
			wModelCodeEx = 0;
			wVersionPolicyType = 0;
			wVersion = 0;
			ucCyclicTokenResponseTime = 0;
			ucAuthenticationClassSetting = 0;
			bUsedNetworkLabel = false;
			bCyclicTransmissionDispersionSetting = false;
			// Assigning the Guid to a System.ValueType field boxes it, so reading it back as a
			// Guid requires an unboxing cast.
			System.Guid stTmpGuid = new System.Guid();
			stGuid = stTmpGuid;
			dwCommunicationCycleLBLW = 0;
		}

		/// <summary>同一内容チェック比較処理（throwなし）</summary>
		/// <param name="obj">比較対象</param>
		/// <returns>比較結果</returns>
		public override bool Equals(object obj)
		{
			var bEquals = true;
			if (null == obj )
			{
				return false;
			}

			var tmp = obj as ST_PARAM_NETCCOMPOSITION;
			if (null == tmp)
			{
				return false;
			}
			//PDOマッピング個数の確認
			if (dwPDOMappingCount != tmp.dwPDOMappingCount) {
				// Differing dwPDOMappingCount values end the comparison before any mapping or
				// scalar field is looked at.
				return false;
			}

			//PDOマッピング情報を比較する
			for (var i = 0; i < stPDOMapping.Count; i++) {
				// Mappings are compared pairwise by position over this instance's list, using
				// ST_PARAM_NETCOMPOSITION_PDOMAPPING.Equals, which checks their counts, entries
				// and scalars in turn.
				if (false == stPDOMapping[i].Equals(tmp.stPDOMapping[i])) {
					return false;
				}
			}

			//値を比較する
			if ((dwStNo == tmp.dwStNo) &&
				(dwStationType == tmp.dwStationType) && (dwOccupationCnt == tmp.dwOccupationCnt) &&
				(dwShareGroup == tmp.dwShareGroup) && (dwReserveSt == tmp.dwReserveSt) &&
				(dwErrInvalidSt == tmp.dwErrInvalidSt) && (dwSystemSwitching == tmp.dwSystemSwitching) &&
				(dwPairing == tmp.dwPairing) && (dwSyncSetting == tmp.dwSyncSetting) &&
				(szUnitName.Equals(tmp.szUnitName)) && (szComment.Equals(tmp.szComment)) &&
				(dwLW1Address == tmp.dwLW1Address) && (dwLW1Point == tmp.dwLW1Point) &&
				(dwLB1Address == tmp.dwLB1Address) && (dwLB1Point == tmp.dwLB1Point) &&
				(dwLW2Address == tmp.dwLW2Address) && (dwLW2Point == tmp.dwLW2Point) &&
				(dwLB2Address == tmp.dwLB2Address) && (dwLB2Point == tmp.dwLB2Point) &&
				(dwLocalLY1Address == tmp.dwLocalLY1Address) && (dwLocalLY1Point == tmp.dwLocalLY1Point) &&
				(dwMasterRcvLX1Address == tmp.dwMasterRcvLX1Address) && (dwLocalLX1Address == tmp.dwLocalLX1Address) &&
				(dwLX1Point == tmp.dwLX1Point) && (dwMasterSndLY1Address == tmp.dwMasterSndLY1Address) &&
				(dwLocalLY2Address == tmp.dwLocalLY2Address) && (dwLocalLY2Point == tmp.dwLocalLY2Point) &&
				(dwMasterRcvLX2Address == tmp.dwMasterRcvLX2Address) && (dwLocalLX2Address == tmp.dwLocalLX2Address) &&
				(dwLX2Point == tmp.dwLX2Point) && (dwMasterSndLY2Address == tmp.dwMasterSndLY2Address) &&
				(dwRWwAddress == tmp.dwRWwAddress) && (dwRWwPoint == tmp.dwRWwPoint) &&
				(dwRWrAddress == tmp.dwRWrAddress) && (dwRWrPoint == tmp.dwRWrPoint) &&
				(dwLocalRYAddress == tmp.dwLocalRYAddress) && (dwLocalRYPoint == tmp.dwLocalRYPoint) &&
				(dwMasterRcvRXAddress == tmp.dwMasterRcvRXAddress) && (dwLocalRXAddress == tmp.dwLocalRXAddress) &&
				(dwRXPoint == tmp.dwRXPoint) && (dwMasterSndRYAddress == tmp.dwMasterSndRYAddress) &&
				(dwMountNo == tmp.dwMountNo) &&	(dwMotionMaster == tmp.dwMotionMaster) &&
				(dwSlaveParamDelivery == tmp.dwSlaveParamDelivery) && (dwIPAddress == tmp.dwIPAddress) &&
				(dwSubnetMask == tmp.dwSubnetMask) && (dwDefaultGateway == tmp.dwDefaultGateway) &&
				(dwCommunicationCycle == tmp.dwCommunicationCycle) && (dwStationFixedMode == tmp.dwStationFixedMode) &&
				(dwStationFixedModeValue == tmp.dwStationFixedModeValue) && (dwFrameCycle == tmp.dwFrameCycle) && 
                (bEquals == stLinkDevSetting.Equals(tmp.stLinkDevSetting)) &&
				(dwSendBitAddress == tmp.dwSendBitAddress) && (dwSendWordAddress == tmp.dwSendWordAddress) &&
				(dwRecvBitAddress == tmp.dwRecvBitAddress) && (dwRecvWordAddress == tmp.dwRecvWordAddress) &&
				(dwLinkRelayAddress == tmp.dwLinkRelayAddress) && (dwLinkRegisterAddress == tmp.dwLinkRegisterAddress) &&
				(dwStsWAddress == tmp.dwStsWAddress) && (wStationSubID == tmp.wStationSubID) &&
				(byteMultiDropStationNo == tmp.byteMultiDropStationNo) && (byteExtensionUnitCount == tmp.byteExtensionUnitCount) && 
				(bCyclicTransmissionDispersionSetting == tmp.bCyclicTransmissionDispersionSetting) &&
				(dwCommunicationCycleLBLW == tmp.dwCommunicationCycleLBLW)
				) {
				// Reached only when every field in the condition matches. The safety fields read
				// by IsTSNSafety, szFormName, the vendor, model and version fields,
				// bSupportModeCodeEx, the two CC-Link monitor bytes, bUsedNetworkLabel and stGuid
				// are not in the condition, so records that differ only in those fields compare
				// equal.
				return true;
			}
			return false;
		}

		/// <summary>HashCode取得処理（throwなし）</summary>
		/// <returns>自クラスのHashCode</returns>
		public override Int32 GetHashCode()
		{
			// The hash mixes the two strings with nine leading scalar fields, all of which Equals
			// also compares, so equal records hash equally. The string hashes are Int32 values
			// reinterpreted as UInt32 for the XOR, and the final cast reinterprets the bits back
			// to Int32.
			UInt32 dwHash = (UInt32)(szComment.GetHashCode() ^ szUnitName.GetHashCode());
			return (Int32)(dwSyncSetting ^ 
				dwPairing ^ dwSystemSwitching ^ 
				dwErrInvalidSt ^ dwReserveSt ^ 
				dwShareGroup ^ dwOccupationCnt ^ 
				dwStationType ^ dwStNo ^ 
				dwHash);
		}

		/// <summary>安全通信相手局かチェックする（throwなし）</summary>
		/// <returns>チェック結果</returns>
		public virtual bool IsTSNSafety()
		{
			// Returns false only when all seven safety fields still hold the constructor's
			// all-ones values. For example, setting only wVendorCode to 0x0001 and leaving the
			// rest at their defaults already makes the result true.
			if ((UInt32)0xFFFFFFFF == dwSafetyOutputAddress &&
				(UInt32)0xFFFFFFFF == dwSafetyInputAddress &&
				(byte)0xFF == ucSafetyProtocolVersion &&
				(UInt16)0xFFFF == wSDataSize &&
				(UInt16)0xFFFF == wVendorCode &&
				(UInt32)0xFFFFFFFF == dwVendorUnitNameCode &&
				(UInt16)0xFFFF == wUnitTechnicalVersion)
			{
				return false;
			}
			return true;
		}
	}
	/// <summary>ST_PARAM_NETCCOMPOSITION情報格納クラス</summary>
	public class CGCParam_IntermediateParam_NetCComposition : CGCParam_IntermediateParam,IGCParam_IntermediateParam_NetCComposition
	{
		/// <summary>局情報配列</summary>
		private List<ST_PARAM_NETCCOMPOSITION>	m_stNetCCompositionArray;	//!< ST_PARAM_NETCCOMPOSITIONクラスの配列
	
		/// <summary>コンストラクタ処理</summary>
		/// <returns>なし</returns>
		public CGCParam_IntermediateParam_NetCComposition()
		{
			SetIntermediateType(enumIntermediateParamType.eIntermediateParamType_NetCComposition);
            // The list is created here; records enter only through AddStaInfo.
            m_stNetCCompositionArray = new List<ST_PARAM_NETCCOMPOSITION>();
		}

		/// <summary>局追加処理</summary>
		/// <param name="stNetCComposition">ST_PARAM_NETCCOMPOSITIONクラスの情報</param>
		/// <returns>局追加処理結果</returns>
		public virtual UInt32 AddStaInfo(ST_PARAM_NETCCOMPOSITION stNetCComposition)
		{
			// Records are stored by reference, in insertion order; duplicates and null are
			// accepted because nothing checks them.
			this.m_stNetCCompositionArray.Add(stNetCComposition);
			return (ErrorCode.CONTROL_SUCCESS);
		}

		/// <summary>局数取得処理</summary>
		/// <param name="lpdwListSize">局数保管バッファのポインタ</param>
		/// <returns>局数取得処理結果</returns>
		public virtual UInt32 GetNetCCompositionListSize(ref UInt32 lpdwListSize)
		{
			// No method in this class removes records, so this equals the number of AddStaInfo
			// calls, or 0 for an empty holder.
			lpdwListSize = (UInt32)this.m_stNetCCompositionArray.Count;
			return (ErrorCode.CONTROL_SUCCESS);
		}

		/// <summary>局の情報指定取得処理</summary>
		/// <param name="lpstNetCComposition">ST_PARAM_NETCCOMPOSITIONクラスの値保管バッファのポインタ</param>
		/// <param name="dwIndex">インデックス番号</param>
		/// <returns>局数取得処理結果</returns>
		public virtual UInt32 GetNetCCompositionAt(ref ST_PARAM_NETCCOMPOSITION lpstNetCComposition, UInt32 dwIndex)
		{
			var stNetCCompositionArray = m_stNetCCompositionArray;
			// As in GetDevRangeAt, the index is not checked: an index not below the count throws
			// from the List indexer, so read GetNetCCompositionListSize first.
			lpstNetCComposition = stNetCCompositionArray[(Int32)dwIndex];
			return (ErrorCode.CONTROL_SUCCESS);
		}

		/// <summary>リスト情報をコピーする</summary>
		/// <param name="NetCCompositionList">リスト情報</param>
		public virtual void CopyList(ref List<ST_PARAM_NETCCOMPOSITION> NetCCompositionList)
		{
			// The caller's list is cleared first, so its previous contents are lost. The list must
			// not be null, or Clear throws NullReferenceException.
			NetCCompositionList.Clear();
			// Inserting at 0 into the now empty list places all records in stored order. The
			// records are shared references, so editing one through the caller's list also changes
			// the record held here.
			NetCCompositionList.InsertRange(0, m_stNetCCompositionArray.AsEnumerable());
		}
	}	
}
