using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Utility.Native;

namespace Mileria.GXW3.Utility.Managed.DeviceAnalyzer
{
	/// <summary>
	/// DataType 列挙型
	/// </summary>
	public enum DataType
	{
		TYPE_UNDEFINE = 99,
		TYPE_BOOL = 1,
		TYPE_WORD = 2,
		TYPE_DWORD = 3,
		TYPE_INT = 4,
		TYPE_DINT = 5,
		TYPE_REAL = 6,
		TYPE_LREAL = 7,
		/// <summary>
		/// TYPE_TIME has no explicit value, so it takes TYPE_LREAL + 1 = 8. default(DataType) is 0,
		/// which matches no member.
		/// </summary>
		TYPE_TIME,
		/// <summary>Device data-type suffixes (GetSuffixDataType): single float, double word,
		/// unsigned double word, long.</summary>
		Float = 20,
		Double,
		UnsignedInt,
		SignedLong,
	};

	/// <summary>
	/// RadixType 列挙型
	/// </summary>
	public enum RadixType
	{
		/// <summary>
		/// These values come from position, so the default value 0 means undefined. Reordering the
		/// members changes every value.
		/// </summary>
		UNDEFINE_NUMBER,             // 不明
		BINARY_NUMBER,              // 二進数
		OCTAL_NUMBER,              // 八進数
		DECIMAL_NUMBER,             // 十進数
		HEXADECIMAL_NUMBER,         // 十六進数
		DECIMAL_FLOAT_NOMAL_NUMBER,     // 小数点表現(通常)
		DECIMAL_FLOAT_EXPONENT_NUMBER,    // 小数点表現(指数)
		// The names the device radix callers (GetRadixType) use for the same numbers.
		OCT = OCTAL_NUMBER,
		DEC = DECIMAL_NUMBER,
		HEX = HEXADECIMAL_NUMBER
	};

}
