/*
 * Names the ids 0 through 17 of the label symbol table, plus two ids past the end mark. Ids 13
 * through 17 end in an underscore and match the heads of RuleConstants in this namespace:
 * DeterrenceOfWarning, ENTRY, MELSECLabel, MELSECLabels and WarningToken.
 */
namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Parser.GXW3Label
{
	/// <summary>
	/// Symbol表のラベル名を表します。
	/// </summary>
	/// <remarks>
	/// 警告: 本ファイルは自動生成されたものです！
	/// 決して編集しないでください。
	/// </remarks>
	internal enum SymbolConstants : int
	{
		SYMBOL_EOF                                   =     0,
		SYMBOL_ERROR                                 =     1,
		SYMBOL_Whitespace                            =     2,
		SYMBOL_DOT                                   =     3,
		SYMBOL_COLON                                 =     4,
		SYMBOL_HexDigit                              =     5,
		SYMBOL_Identifier                            =     6,
		SYMBOL_IntLiteral                            =     7,
		SYMBOL_KetaSpec                              =     8,
		/// <summary>
		/// This id and SYMBOL_KetaSpec at 8 both exist, so the joined name must be matched whole
		/// and not split at its underscores.
		/// </summary>
		SYMBOL_KetaSpec_IntLiteral_Identifier        =     9,
		SYMBOL_SHAPE                                 =    10,
		SYMBOL_WarningStart                          =    11,
		SYMBOL_YEN                                   =    12,
		SYMBOL_DeterrenceOfWarning_                  =    13,
		SYMBOL_ENTRY_                                =    14,
		SYMBOL_MELSECLabel_                          =    15,
		SYMBOL_MELSECLabels_                         =    16,
		SYMBOL_WarningToken_                         =    17,
		/// <summary>
		/// 18 counts ids 0 through 17, so a loop bounded by it stops before 19 and 20.
		/// </summary>
		SYMBOL__END_OF_TABLE                         =    18,

		// Named by Parser but absent from the generated list: ids past the end mark, where
		// GXW3_Label.grm declares them.
		SYMBOL_IntLiteral2                           =    19,
		SYMBOL_RQ                                    =    20,
	}
}
