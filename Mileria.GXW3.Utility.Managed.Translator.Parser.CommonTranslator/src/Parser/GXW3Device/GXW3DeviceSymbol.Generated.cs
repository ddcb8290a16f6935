/*
 * Gives a name to each integer symbol id, 0 through 86, of the device-name symbol table. The
 * values are written out, so the order of the lines does not set them. A repeated value would
 * still compile, and casting an int outside 0 to 86 gives an unnamed value rather than failing.
 * The enum shares its name SymbolConstants with the one in the GXW3Label namespace, so code that
 * imports both namespaces must qualify it.
 */
namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Parser.GXW3Device
{
	/// <summary>
	/// Symbol表のデバイス名を表します。
	/// </summary>
	/// <remarks>
	/// 警告: 本ファイルは自動生成されたものです！
	/// 決して編集しないでください。
	/// </remarks>
	internal enum SymbolConstants : int
	{
		/// <summary>
		/// As the value 0, this is also default(SymbolConstants), so an unset field or array slot
		/// of this type reads as SYMBOL_EOF.
		/// </summary>
		SYMBOL_EOF                               =     0,
		SYMBOL_ERROR                             =     1,
		/// <summary>
		/// Ids 2 through 38 have names with no trailing underscore, and several of them, such as
		/// SYMBOL_BitSpec_HexDigit, join two names into one entry.
		/// </summary>
		SYMBOL_BitSpec                           =     2,
		SYMBOL_BitSpec_HexDigit                  =     3,
		SYMBOL_BlockDevice                       =     4,
		SYMBOL_COLON                             =     5,
		SYMBOL_COLON_DeviceType                  =     6,
		SYMBOL_DeviceName                        =     7,
		SYMBOL_DeviceNameH                       =     8,
		SYMBOL_DeviceNameH_HexDigit1             =     9,
		SYMBOL_DeviceNameH_HexDigit2             =    10,
		SYMBOL_DeviceNameH_HexDigit3             =    11,
		SYMBOL_DeviceType                        =    12,
		SYMBOL_HexDevice                         =    13,
		SYMBOL_HexDevice_HexDigit                =    14,
		/// <summary>
		/// SYMBOL_HexDigit here and SYMBOL_HexDigit_ at 55 are separate ids, as are
		/// SYMBOL_BlockDevice at 4 and SYMBOL_BlockDevice_ at 43. The trailing underscore is
		/// therefore part of the name and must be kept when mapping names to ids.
		/// </summary>
		SYMBOL_HexDigit                          =    15,
		SYMBOL_IndexRegister                     =    16,
		SYMBOL_IndexRegisterEx                   =    17,
		SYMBOL_IndexRegisterEx1_IntLiteral_YEN   =    18,
		SYMBOL_IndexRegisterEx2_IntLiteral_YEN   =    19,
		SYMBOL_INDIRECT                          =    20,
		SYMBOL_IntDevice                         =    21,
		SYMBOL_IntDevice_IntLiteral              =    22,
		SYMBOL_IntelliDevice                     =    23,
		SYMBOL_IntelliDevice_HexDigit            =    24,
		SYMBOL_IntLiteral                        =    25,
		SYMBOL_IntLiteral_YEN                    =    26,
		SYMBOL_KetaSpec                          =    27,
		SYMBOL_KetaSpec_IntLiteral               =    28,
		SYMBOL_KetaSpecLoCase                    =    29,
		SYMBOL_NetworkDevice                     =    30,
		SYMBOL_RealDevice                        =    31,
		SYMBOL_RealDevice_RealNumber             =    32,
		SYMBOL_RealDevice_RealNumberE            =    33,
		SYMBOL_RealNumber                        =    34,
		SYMBOL_RealNumberE                       =    35,
		SYMBOL_SafetyDevicePrefix                =    36,
		SYMBOL_WarningStart                      =    37,
		SYMBOL_YEN                               =    38,
		/// <summary>
		/// From here through 86 every name ends in an underscore, the same suffix the label and
		/// literal tables give to the names that head their RuleConstants entries.
		/// </summary>
		SYMBOL_BitIndexModifier_                 =    39,
		SYMBOL_BitModifier_                      =    40,
		SYMBOL_BittedDevice_                     =    41,
		SYMBOL_BittedExtendedDevice_             =    42,
		SYMBOL_BlockDevice_                      =    43,
		SYMBOL_DeterrenceOfWarning_              =    44,
		SYMBOL_Device_                           =    45,
		SYMBOL_DeviceNo_                         =    46,
		SYMBOL_DeviceSpec_                       =    47,
		/// <summary>
		/// SYMBOL_ENTRY_ also appears in the other two tables, at 14 for labels and 15 for
		/// literals, so its id depends on which table is in use.
		/// </summary>
		SYMBOL_ENTRY_                            =    48,
		SYMBOL_ExtendBitDevice_                  =    49,
		SYMBOL_ExtendDevice_                     =    50,
		SYMBOL_ExtendWordDevice_                 =    51,
		SYMBOL_ExtendedDevice_                   =    52,
		SYMBOL_ExtendedModifier_                 =    53,
		SYMBOL_HexConstantDevice_                =    54,
		SYMBOL_HexDigit_                         =    55,
		SYMBOL_IndexDevice_                      =    56,
		SYMBOL_IndexDeviceEx_                    =    57,
		SYMBOL_IndexModifier_                    =    58,
		SYMBOL_IndexModifierEx_                  =    59,
		SYMBOL_IndexableConstantDevice_          =    60,
		SYMBOL_IndexedDevice_                    =    61,
		SYMBOL_IndexedExtendedDevice_            =    62,
		SYMBOL_IndirectModifier_                 =    63,
		SYMBOL_IndirectedDevice_                 =    64,
		SYMBOL_IndirectedExtendedDevice_         =    65,
		SYMBOL_IntConstantDevice_                =    66,
		SYMBOL_IntDigit_                         =    67,
		SYMBOL_KetaModifier_                     =    68,
		SYMBOL_KetaedDevice_                     =    69,
		SYMBOL_KetaedExtendedDevice_             =    70,
		SYMBOL_LinkDirectDevice_                 =    71,
		SYMBOL_MELSECDeviceSpec_                 =    72,
		SYMBOL_ModifiedConstantDevice_           =    73,
		SYMBOL_ModifiedDevice_                   =    74,
		SYMBOL_ModifierDevice_                   =    75,
		SYMBOL_NormalDevice_                     =    76,
		SYMBOL_PrimaryDevice_                    =    77,
		SYMBOL_RealConstantDevice_               =    78,
		SYMBOL_SafetyBittedDevice_               =    79,
		SYMBOL_SafetyDevice_                     =    80,
		SYMBOL_SafetyModifier_                   =    81,
		SYMBOL_TypeSpecifier_                    =    82,
		SYMBOL_TypedDeviceSpec_                  =    83,
		SYMBOL_UnindexableConstantDevice_        =    84,
		SYMBOL_UnitAccessDevice_                 =    85,
		SYMBOL_WarningToken_                     =    86,
		/// <summary>
		/// 87 equals the count of entries 0 through 86, so it can serve as the table size or as an
		/// exclusive upper bound.
		/// </summary>
		SYMBOL__END_OF_TABLE                     =    87,
	}
}
