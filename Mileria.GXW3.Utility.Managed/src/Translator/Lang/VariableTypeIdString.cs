using System;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang
{
    /// <summary>
    /// 変数型と文字列の対照表
    /// </summary>
    internal class VariableTypeIdString
    {
        /// <summary>
        /// クラス名定義。
        /// </summary>
        public class ObjName
        {
        }

        /// <summary>
        /// プロパティ定義。
        /// </summary>
        public class PropName
        {
            /// <summary>
            /// This is the property name under which the type code is stored.
            /// </summary>
            public const String VariableType = "vt";
        }

        /// <summary>
        /// 変数型定義
        /// </summary>
        public class PropValue {
            // Elementary Type
            public const String BOOL = "b";		/// Bool
            /// <summary>
            /// Codes are compared case-sensitively, so a lowercase code and its uppercase
            /// counterpart name different types. For example, "i" is not "I", and "u" is not "U".
            /// </summary>
            public const String INT = "i";		/// Int
            /// <summary>
            /// "u" is the code for Uint. It must stay different from UINT "U", which is the code
            /// for UnsignedInt.
            /// </summary>
            public const String UINT_WORD = "u";		/// Uint
            public const String DINT = "d";		/// Dint
            public const String LINT = "l";		/// Lint
            /// <summary>
            /// The lowercase "ud" and "ul" are for Udint and Ulint. The uppercase "UD" and "UL"
            /// further down are for the unsigned types.
            /// </summary>
            public const String UDINT_DWORD = "ud";		/// Udint
            public const String ULINT_LWORD = "ul";		/// Ulint
            public const String REAL = "r";		/// Real
            public const String LREAL = "lr";		/// Lreal

            /// <summary>
            /// These uppercase codes differ from the lowercase ones above only by case. Both
            /// translators rely on that difference.
            /// </summary>
            public const String UINT = "U";		/// Unsigned Int
            public const String UDINT = "UD";		/// Unsigned Dint
            public const String ULINT = "UL";		/// Unsigned Lint

            /// <summary>
            /// Word types use uppercase codes, such as "W" and "DW". No other code in the table has
            /// the same value, which the string switch requires.
            /// </summary>
            public const String WORD = "W";		/// Word
            public const String DWORD = "DW";		/// Dword
            public const String LWORD = "LW";		/// Lword

            public const String STRING = "s";		/// String
            public const String WSTRING = "ws";		/// Wstring

            public const String POINTER = "p";		/// Pointer
            /// <summary>
            /// "dt" is for Date and "tm" for Time. The generic forms ANY_DT and ANY_TM take the A
            /// prefix as "Adt" and "Atm".
            /// </summary>
            public const String DATE = "dt";		/// Date
            public const String TIME = "tm";		/// Time
            public const String TIME2 = "tm2";		/// Time2
            public const String KBIT64 = "k64";		/// Bit64Const
            public const String KBIT32 = "k32";		/// Bit32Const
            public const String KBIT16 = "k16";		/// Bit16Const

            public const String WDEVICE = "wd";		/// Wdevice
            public const String BDEVICE = "bd";		/// Bdevice
            public const String DUMMYDEVICE = "dd";		/// DummyDevice
            /// <summary>
            /// ECONST and KHCONST have no case in either translator shown. A type code with either
            /// value would therefore go to the default branch of the string-to-type switch.
            /// </summary>
            public const String ECONST = "ec";		/// Econst
            public const String KHCONST = "khc";		/// Khconst

            /// <summary>
            /// TIMER
            /// </summary>
            public const String TIMER = "t";		/// Timer
                /// <summary>
                /// COUNTER
                /// </summary>
            public const String COUNTER = "c";		/// Counter
                /// <summary>
                /// RETENTIVETIMER
                /// </summary>
            public const String RETENTIVETIMER = "rt";		/// RetentiveTimer
                /// <summary>
                /// LONGTIMER
                /// </summary>
            public const String LONGTIMER = "lt";		/// Ltimer
                /// <summary>
                /// LONGCOUNTER
                /// </summary>
            public const String LONGCOUNTER = "lc";		/// Lcounter
                /// <summary>
                /// LONGRETENTIVETIMER
                /// </summary>
            public const String LONGRETENTIVETIMER = "lrt";		/// LretentiveTimer

            public const String FB = "fb";		/// functionblock
            public const String FUN = "fun";		/// function

            public const String STRUCT = "st";		/// struct
            public const String STRUCT_MEMBER = "stm";		/// struct member

            public const String NONE = "nn";			/// none

            /// <summary>
            /// This is the code written for a type that has no case in
            /// VariableTypeToIdStringTranslator. That class returns the same value as the literal
            /// "xxx", so the two must stay equal.
            /// </summary>
            public const String INVALID = "xxx";		/// invalid

            // Generic type

            /// <summary>
            /// ANY
            /// </summary>
            public const String ANY = "A";		/// Any
                /// <summary>
                /// ANY_BITADDR
                /// </summary>
            public const String ANY_BITADDR = "Abad";		/// AnyBitAddr
                /// <summary>
                /// ANY_WORDADDR
                /// </summary>
            public const String ANY_WORDADDR = "Awad";		/// AnyWordAddr

                /// <summary>
                /// ANY_STRING
                /// </summary>
            public const String ANY_STRING = "Astr";		/// AnyString
                /// <summary>
                /// ANYSTRING_SINGLE
                /// </summary>
            public const String ANYSTRING_SINGLE = "Ass";		/// AnyStringSg
                /// <summary>
                /// ANYSTRING_DOUBLE
                /// </summary>
            public const String ANYSTRING_DOUBLE = "Asd";		/// AnystringDb

                /// <summary>
                /// ANY_ELEMENTARY
                /// </summary>
            public const String ANY_ELEMENTARY = "Aea";		/// AnyElementary
                /// <summary>
                /// ANY_ELEMENTARY_IEC
                /// </summary>
            public const String ANY_ELEMENTARY_IEC = "Aeai";		/// AnyElementaryExIec

                /// <summary>
                /// ANY_MAGNITUDE
                /// </summary>
            public const String ANY_MAGNITUDE = "Am";		/// AnyMagnitude
                /// <summary>
                /// ANY_NUM
                /// </summary>
            public const String ANY_NUM = "An";		/// AnyNum

                /// <summary>
                /// ANY_BOOL
                /// </summary>
            public const String ANY_BOOL = "Abl";		/// AnyBool
                /// <summary>
                /// ANY_INT
                /// </summary>
            public const String ANY_INT = "Ai";		/// AnyInt
                /// <summary>
                /// ANY_SIGNED
                /// </summary>
            public const String ANY_SIGNED = "As";		/// AnySigned
                /// <summary>
                /// ANY_UNSIGNED
                /// </summary>
            public const String ANY_UNSIGNED = "Au";		/// AnyUnsigned
                /// <summary>
                /// ANY_REAL
                /// </summary>
            public const String ANY_REAL = "Ar";		/// AnyReal
                /// <summary>
                /// ANYREAL_64
                /// </summary>
            public const String ANYREAL_64 = "Ar64";		/// AnyReal64
                /// <summary>
                /// ANYREAL_32
                /// </summary>
            public const String ANYREAL_32 = "Ar32";		/// AnyReal32
                /// <summary>
                /// ANY_BIT
                /// </summary>
            public const String ANY_BIT = "Abt";		/// AnyBit

            /// <summary>
            /// Every code in this table must be unique. The string switch will not compile if two
            /// constants share a value.
            /// </summary>
            public const String ANY_DERIVED = "Ade";		/// AnyDerived

                /// <summary>
                /// ANY16
                /// </summary>
            public const String ANY16 = "A16";		/// Any16
                /// <summary>
                /// ANY16_S
                /// </summary>
            public const String ANY16_S = "A16s";		/// Any16s
                /// <summary>
                /// ANY16_U
                /// </summary>
            public const String ANY16_U = "A16u";		/// Any16u
                /// <summary>
                /// ANY32
                /// </summary>
            public const String ANY32 = "A32";		/// Any32
                /// <summary>
                /// ANY32_S
                /// </summary>
            public const String ANY32_S = "A32s";		/// Any32s
                /// <summary>
                /// ANY32_U
                /// </summary>
            public const String ANY32_U = "A32u";		/// Any32u
                /// <summary>
                /// ANY64
                /// </summary>
            public const String ANY64 = "A64";		/// Any64
                /// <summary>
                /// ANY64_S
                /// </summary>
            public const String ANY64_S = "A64s";		/// Any64s
                /// <summary>
                /// ANY64_U
                /// </summary>
            public const String ANY64_U = "A64u";		/// Any64u

            public const String ANY_STRUCT = "Ast";		/// AnyStruct

            /// <summary>
            /// Array codes end in "a". For example, ANYWORD_ARRAY is "Awa", which is kept distinct
            /// from ANY_WORDADDR "Awad".
            /// </summary>
            public const String ANYWORD_ARRAY = "Awa";		/// AnyWordArray

                /// <summary>
                /// ANY16_ARRAY
                /// </summary>
            public const String ANY16_ARRAY = "A16a";		/// Any16Array
                /// <summary>
                /// ANY16_S_ARRAY
                /// </summary>
            public const String ANY16_S_ARRAY = "A16sa";		/// Any16sArray
                /// <summary>
                /// ANY16_U_ARRAY
                /// </summary>
            public const String ANY16_U_ARRAY = "A16ua";		/// Any16uArray
                /// <summary>
                /// ANY32_ARRAY
                /// </summary>
            public const String ANY32_ARRAY = "A32a";		/// Any32Array
                /// <summary>
                /// ANY32_S_ARRAY
                /// </summary>
            public const String ANY32_S_ARRAY = "A32sa";		/// Any32sArray
                /// <summary>
                /// ANY32_U_ARRAY
                /// </summary>
            public const String ANY32_U_ARRAY = "A32ua";		/// Any32uArray
                /// <summary>
                /// ANY64_ARRAY
                /// </summary>
            public const String ANY64_ARRAY = "A64a";		/// Any64Array
                /// <summary>
                /// ANY64_S_ARRAY
                /// </summary>
            public const String ANY64_S_ARRAY = "A64sa";		/// Any64sArray
                /// <summary>
                /// ANY64_U_ARRAY
                /// </summary>
            public const String ANY64_U_ARRAY = "A64ua";		/// Any64uArray

            public const String ANY_REAL_ARRAY = "Ara";		/// AnyRealArray

                /// <summary>
                /// ANY_REAL_32_ARRAY
                /// </summary>
            public const String ANY_REAL_32_ARRAY = "Ar32a";		/// AnyReal32Array
                /// <summary>
                /// ANY_REAL_64_ARRAY
                /// </summary>
            public const String ANY_REAL_64_ARRAY = "Ar64a";		/// AnyReal64Array

            /// <summary>
            /// String array codes build on "Astr", giving "Astra", "Astrsa" and "Astrda". None of
            /// them clashes with ANY_STRUCT "Ast".
            /// </summary>
            public const String ANY_STRING_ARRAY = "Astra";		/// AnyStringArray

                /// <summary>
                /// ANYSTRING_SINGLE_ARRAY
                /// </summary>
            public const String ANYSTRING_SINGLE_ARRAY = "Astrsa";		/// AnyStringSgArray
                /// <summary>
                /// ANYSTRING_DOUBLE_ARRAY
                /// </summary>
            public const String ANYSTRING_DOUBLE_ARRAY = "Astrda";		/// AnyStringDbArray

            public const String ANYBIT_ARRAY = "Aba";		/// AnyBitArray

            public const String ANY_DT = "Adt";		/// AnyDt

            public const String ANY_TM = "Atm";		/// AnyTm

            /// <summary>
            /// This combined code joins "A16" and "oss" to give "A16oss". It has its own enum
            /// member in both translators.
            /// </summary>
            public const String ANY16_OR_STRING_SINGLE = "A16oss";		/// Any16OrStringSg

            /// <summary>
            /// "Ablop" extends ANY_BOOL "Abl", but it is a separate code with its own type.
            /// </summary>
            public const String ANY_BOOL_OR_POINTER = "Ablop";		/// AnyBoolOrPointer
        }
    }
}
