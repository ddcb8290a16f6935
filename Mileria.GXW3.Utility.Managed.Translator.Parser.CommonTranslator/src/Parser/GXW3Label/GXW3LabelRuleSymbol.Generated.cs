/*
 * Numbers the label grammar rules 0 through 13. Each name reads as a head symbol, then _of_, then
 * the symbols it expands to, all spelled as in this namespace's SymbolConstants.
 */
namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Parser.GXW3Label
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
		RULE_DeterrenceOfWarning_of_WarningStart_WarningToken           =     0,
		RULE_WarningToken_of_KetaSpec_IntLiteral_Identifier             =     1,
		RULE_ENTRY_of_MELSECLabels                                      =     2,
		RULE_ENTRY_of_DeterrenceOfWarning                               =     3,
		/// <summary>
		/// MELSECLabels is both the head and the first body symbol here, so rules 4 and 5 together
		/// allow one MELSECLabel followed by any number more.
		/// </summary>
		RULE_MELSECLabels_of_MELSECLabels_MELSECLabel                   =     4,
		RULE_MELSECLabels_of_MELSECLabel                                =     5,
		RULE_MELSECLabel_of_Identifier                                  =     6,
		RULE_MELSECLabel_of_HexDigit                                    =     7,
		RULE_MELSECLabel_of_IntLiteral                                  =     8,
		RULE_MELSECLabel_of_KetaSpec                                    =     9,
		RULE_MELSECLabel_of_YEN                                         =    10,
		RULE_MELSECLabel_of_SHAPE                                       =    11,
		RULE_MELSECLabel_of_DOT                                         =    12,
		RULE_MELSECLabel_of_COLON                                       =    13,
		/// <summary>
		/// 14 is the number of rules, one past RULE_MELSECLabel_of_COLON.
		/// </summary>
		RULE__END_OF_TABLE                                              =    14,
	}
}
