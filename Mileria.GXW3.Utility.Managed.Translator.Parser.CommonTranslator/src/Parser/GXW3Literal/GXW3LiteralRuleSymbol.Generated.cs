/*
 * Numbers the time literal grammar rules 0 through 27, each named as a head, then _of_, then the
 * symbols it expands to. Read that way, a time literal is a type keyword followed by an optionally
 * signed interval. The interval starts at one unit among days, hours, minutes, seconds and
 * milliseconds.
 */
namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Parser.GXW3Literal
{
	/// <summary>
	/// Symbol表での規則に相当する非終端記号を表します。
	/// </summary>
	/// <remarks>
	/// 警告: 本ファイルは自動生成されたものです！
	/// 決して編集しないでください。
	/// </remarks>
	internal enum RuleConstants : int
	{
		RULE_ENTRY_of_TimeLiteral                      =     0,
		RULE_TimeLiteralType_of_TIMENUM                =     1,
		RULE_TimeLiteralType_of_TNUM                   =     2,
		RULE_TimeLiteral_of_TimeLiteralType_SignedInterval =     3,
		RULE_SignedInterval_of_PLUS_Interval           =     4,
		RULE_SignedInterval_of_MINUS_Interval          =     5,
		RULE_SignedInterval_of_Interval                =     6,
		RULE_Interval_of_IntervalDays                  =     7,
		RULE_Interval_of_IntervalHours                 =     8,
		RULE_Interval_of_IntervalMinutes               =     9,
		RULE_Interval_of_IntervalSeconds               =    10,
		RULE_Interval_of_IntervalMilliseconds          =    11,
		RULE_IntervalDays_of_RealNumber_Days           =    12,
		RULE_IntervalDays_of_DecLiteral_Days           =    13,
		/// <summary>
		/// Each DecLiteral form with an OptUS tail (rules 14, 17, 20 and 23) continues into the
		/// next smaller unit, so days can chain down to milliseconds. The RealNumber forms and rule
		/// 25 end the chain.
		/// </summary>
		RULE_IntervalDays_of_DecLiteral_Days_OptUS_IntervalHours =    14,
		RULE_IntervalHours_of_RealNumber_Hours         =    15,
		RULE_IntervalHours_of_DecLiteral_Hours         =    16,
		RULE_IntervalHours_of_DecLiteral_Hours_OptUS_IntervalMinutes =    17,
		RULE_IntervalMinutes_of_RealNumber_Minutes     =    18,
		RULE_IntervalMinutes_of_DecLiteral_Minutes     =    19,
		RULE_IntervalMinutes_of_DecLiteral_Minutes_OptUS_IntervalSeconds =    20,
		RULE_IntervalSeconds_of_RealNumber_Seconds     =    21,
		RULE_IntervalSeconds_of_DecLiteral_Seconds     =    22,
		RULE_IntervalSeconds_of_DecLiteral_Seconds_OptUS_IntervalMilliseconds =    23,
		RULE_IntervalMilliseconds_of_RealNumber_Milliseconds =    24,
		RULE_IntervalMilliseconds_of_DecLiteral_Milliseconds =    25,
		RULE_OptUS_of_Underscore                       =    26,
		/// <summary>
		/// NIL has no entry in SymbolConstants, unlike Underscore, which is id 14 there.
		/// </summary>
		RULE_OptUS_of_NIL                              =    27,
		RULE__END_OF_TABLE                             =    28,
	}
}
