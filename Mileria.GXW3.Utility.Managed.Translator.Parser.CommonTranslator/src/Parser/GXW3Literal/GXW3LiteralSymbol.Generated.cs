/*
 * Names the ids 0 through 25 of the time literal symbol table, with SYMBOL__END_OF_TABLE at 26 as
 * the count. Ids 0 through 14 head no rule in this namespace's RuleConstants. Ids 15 through 25
 * each end in an underscore and are exactly its eleven rule heads.
 */
namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Parser.GXW3Literal
{
	/// <summary>
	/// Symbol表のリテラルを表します。
	/// </summary>
	/// <remarks>
	/// 警告: 本ファイルは自動生成されたものです！
	/// 決して編集しないでください。
	/// </remarks>
	internal enum SymbolConstants : int
	{
		SYMBOL_EOF                           =     0,
		SYMBOL_ERROR                         =     1,
		SYMBOL_Whitespace                    =     2,
		SYMBOL_MINUS                         =     3,
		SYMBOL_PLUS                          =     4,
		/// <summary>
		/// Unit names such as SYMBOL_Days are separate from SYMBOL_IntervalDays_ at 17. The rules
		/// pair each unit with a RealNumber or DecLiteral to build its interval.
		/// </summary>
		SYMBOL_Days                          =     5,
		SYMBOL_DecLiteral                    =     6,
		SYMBOL_Hours                         =     7,
		SYMBOL_Milliseconds                  =     8,
		SYMBOL_Minutes                       =     9,
		SYMBOL_RealNumber                    =    10,
		SYMBOL_Seconds                       =    11,
		SYMBOL_TNUM                          =    12,
		SYMBOL_TIMENUM                       =    13,
		SYMBOL_Underscore                    =    14,
		SYMBOL_ENTRY_                        =    15,
		SYMBOL_Interval_                     =    16,
		SYMBOL_IntervalDays_                 =    17,
		SYMBOL_IntervalHours_                =    18,
		SYMBOL_IntervalMilliseconds_         =    19,
		SYMBOL_IntervalMinutes_              =    20,
		SYMBOL_IntervalSeconds_              =    21,
		SYMBOL_OptUS_                        =    22,
		SYMBOL_SignedInterval_               =    23,
		SYMBOL_TimeLiteral_                  =    24,
		SYMBOL_TimeLiteralType_              =    25,
		SYMBOL__END_OF_TABLE                 =    26,
	}
}
