/*
 * Constant-only classes with no instance state, so callers read shared numeric, char and string
 * values directly.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
	// 比較結果
	public class CmpResult {
		public const int Under = -1;
		public const int Equal = 0;
		public const int Over  = 1;
	}

	// 10進数／16進数
	public class CardinalNumberType {
		public const char Dec = '\0';
		public const char Hex = '\x0001';
	}

	// IPアドレスのオクテット
	public class IpOctet {
		public const char Octet1 = '\0';		public const char Octet2 = '\x0001';		public const char Octet3 = '\x0002';		public const char Octet4 = '\x0003';
		/// <summary>
		/// Max is 4, one past Octet4, so it serves as an exclusive loop bound.
		/// </summary>
		public const char Max	 = '\x0004';
	}

	// ノードの種類
	public class NodeIDType {
		public const int Setting			= 0;
		public const int Transparency		= 1;
	}

	// 指定範囲の使用
	public class SpecifyRangeType {
		/// <summary>
		/// True is 0 and False is 1, the reverse of a boolean-to-int cast.
		/// </summary>
		public const int True	= 0;
		public const int False	= 1;
		public const int Max	= 2;
	}

	public class ConstString {
		public const string ExcludeIPAddress_Separator = ";";
		public const string EmptyIPAddress = "    .     .     .    ";
	}
    public class MenuMask {
        /// <summary>
        /// Separate bits, so both flags can be combined with | and tested with &amp;.
        /// </summary>
        public const int ENABLE = 0x001;
        public const int CHECK  = 0x002;
    }
}
