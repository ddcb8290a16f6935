using System.Windows.Forms;

namespace Mileria.GXW3
{
	/// <summary>
	/// Only member is 1, so default(JumpHistoryType), e.g. an unset field, is 0 and matches no
	/// named value.
	/// </summary>
	public enum JumpHistoryType
	{
		/// <summary>
		/// The explicit value is what callers cast to and from int, so renumbering changes the
		/// stored or passed value.
		/// </summary>
		JUMP_HISTORY_TYPE_ALL				= 1
	}
	/// <summary>
	/// Same rule as JumpHistoryType: the default 0 is not a defined member.
	/// </summary>
	public enum JumpTypeDetail
	{
		JUMP_TD_SEARCH_ONE					= 1
	}
	/// <summary>
	/// Unlike the two enums above, the default value 0 here is a named member.
	/// </summary>
	public enum	JumpPositionType
	{
		JUMP_POSITION_VIEW_POS = 0, /* 表示位置	*/
	}
}

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.BinaryWatch.Managed
{
	/// <summary>
	/// 二進数ウォッチのナブルのタイプ
	/// </summary>
	public enum DNaviType
	{
		/// <summary>
		/// ビットナビ
		/// </summary>
		BitNavi,

		/// <summary>
		/// ワードナビ
		/// </summary>
		WordNavi,

		/// <summary>
		/// DWORDナビ
		/// </summary>
		DWordNavi,

		/// <summary>
		/// QWORDナビ
		/// </summary>
		QWordNavi,

		/// <summary>
		/// 文字列ナビ
		/// </summary>
		StringNavi,

		/// <summary>
		/// 時刻ビット列ナビ
		/// </summary>
		ThehourNavi,

		/// <summary>
		/// エラータイプ
		/// </summary>
		DNaviTypes_Unknown = -1,

	};

#region メッセージデータ配列内部定義

	namespace DisplayTypeBinary
	{
		/// <summary>　ビットor順番　</summary>
		internal enum BitOrderType
		{
			/// <summary>ビット順番：０→Ｆ</summary>
			BitOrderType0F,
			/// <summary>ビット順番：Ｆ→０</summary>
			BitOrderTypeF0,
		};

		/// <summary>　プラグマタイプ　</summary>
		internal enum DataType
		{
			/// <summary>Ｗ(16Bit符号付き整数型)</summary>
			DataType16Bit,
			/// <summary>UW(16Bit符号なし整数型)</summary>
			DataTypeU16Bit,
			/// <summary>Ｌ(32Bit符号付き整数型)</summary>
			DataType32Bit,
			/// <summary>UL(32Bit符号なし整数型)</summary>
			DataTypeU32Bit,
			/// <summary>Ｆ(32Bit実数型)</summary>
			DataType32Real,
			/// <summary>Ｄ(64Bit実数型)</summary>
			DataType64Real,
			/// <summary>LL(64Bit符号付き整数型)</summary>
			DataType64Bit = 10,
			/// <summary>ULL（64Bit　符号なし整数型)</summary>
			DataTypeU64Bit
		};


		/// <summary>　表示タイプ　</summary>
		internal enum DispType
		{
			/// <summary> １ビット</summary>
			DispTypeSingleBit = 0,
			/// <summary> ビット　ワード</summary>
			DispTypeBitWord = 1,
			/// <summary> ビットＴＡ</summary>
			DispTypeBits = 2,
			/// <summary> ＮＢＴＡ</summary>
			DispTypeWord = 3
		};

		/// <summary>　Ｔ／Ｃ値取得Ｈ／Ｗ進数表示　</summary>
		internal enum HexType
		{
			/// <summary> １０進数表示</summary>
			HexType10 = 0,
			/// <summary> １６進数表示</summary>
			HexType16 = 1
		};


		/// <summary>　点数　</summary>
		internal enum Points
		{
			/// <summary> １点</summary>
			PointsMultiWord1 = 1,
			/// <summary> ４点</summary>
			PointsMultiWord4 = 256
		};

		/// <summary>
		/// Members start at 4, so default(TextType) is 0, which names no member. Casting an int to
		/// this type keeps values outside 4 and 5 without error.
		/// </summary>
		internal enum TextType
		{

			/// <summary>文字列(文字数指定)</summary>
			TextTypeString = 4,
			/// <summary>Unicode文字列(文字数指定)</summary>
			TextTypeUnicode = 5
		}

	}



#endregion

}
