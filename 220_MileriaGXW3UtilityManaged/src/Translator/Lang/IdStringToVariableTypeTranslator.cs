using System;

using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang
{
    /// <summary>
    /// Converts a stored type code back into a VariableType. Its case list must mirror
    /// VariableTypeToIdStringTranslator pair for pair, or a saved type will not read back as the
    /// same type.
    /// </summary>
    internal class IdStringToVariableTypeTranslator
    {
        // 文字列->変数型文字列、の対応記述
        public IdStringToVariableTypeTranslator()
        {
        }

        /// <summary>
        /// Matching is ordinal and case-sensitive, so "u" gives Uint while "U" gives UnsignedInt,
        /// and "ud" and "UD" are likewise different types. A null or unmatched string reaches the
        /// default branch, because a string switch matches no case for null.
        /// </summary>
        public VariableType TranslateVariableType(String s)
        {
            // Every case label is a compile-time constant from PropValue. If two constants ever
            // share a value, this switch stops compiling, which keeps each code pointing at one
            // type. The order of the cases has no effect.
            switch (s)
            {
                case VariableTypeIdString.PropValue.BOOL:
                    return VariableType.Bool;

                case VariableTypeIdString.PropValue.INT:
                    return VariableType.Int;

                // The lowercase code UINT_WORD is read as Uint. The uppercase UINT further down is
                // read as the separate UnsignedInt type.
                case VariableTypeIdString.PropValue.UINT_WORD:
                    return VariableType.Uint;

                case VariableTypeIdString.PropValue.DINT:
                    return VariableType.Dint;

                case VariableTypeIdString.PropValue.LINT:
                    return VariableType.Lint;

                // The lowercase codes "ud" and "ul" belong to Udint and Ulint. Their uppercase
                // forms belong to UnsignedDint and UnsignedLint.
                case VariableTypeIdString.PropValue.UDINT_DWORD:
                    return VariableType.Udint;

                case VariableTypeIdString.PropValue.ULINT_LWORD:
                    return VariableType.Ulint;

                case VariableTypeIdString.PropValue.REAL:
                    return VariableType.Real;

                case VariableTypeIdString.PropValue.LREAL:
                    return VariableType.Lreal;

                // This is the uppercase "U" code, which is distinct from the lowercase "u" handled
                // above.
                case VariableTypeIdString.PropValue.UINT:
                    return VariableType.UnsignedInt;

                case VariableTypeIdString.PropValue.UDINT:
                    return VariableType.UnsignedDint;

                case VariableTypeIdString.PropValue.ULINT:
                    return VariableType.UnsignedLint;

                case VariableTypeIdString.PropValue.WORD:
                    return VariableType.Word;

                case VariableTypeIdString.PropValue.DWORD:
                    return VariableType.Dword;

                case VariableTypeIdString.PropValue.LWORD:
                    return VariableType.Lword;

                case VariableTypeIdString.PropValue.STRING:
                    return VariableType.String;

                case VariableTypeIdString.PropValue.WSTRING:
                    return VariableType.Wstring;

                case VariableTypeIdString.PropValue.POINTER:
                    return VariableType.Pointer;

                case VariableTypeIdString.PropValue.DATE:
                    return VariableType.Date;

                case VariableTypeIdString.PropValue.TIME:
                    return VariableType.Time;

                case VariableTypeIdString.PropValue.TIME2:
                    return VariableType.Time2;

                case VariableTypeIdString.PropValue.KBIT64:
                    return VariableType.Bit64Const;

                case VariableTypeIdString.PropValue.KBIT32:
                    return VariableType.Bit32Const;

                case VariableTypeIdString.PropValue.KBIT16:
                    return VariableType.Bit16Const;

                case VariableTypeIdString.PropValue.WDEVICE:
                    return VariableType.Wdevice;

                case VariableTypeIdString.PropValue.BDEVICE:
                    return VariableType.Bdevice;

                case VariableTypeIdString.PropValue.DUMMYDEVICE:
                    return VariableType.DummyDevice;

                case VariableTypeIdString.PropValue.TIMER:
                    return VariableType.Timer;

                case VariableTypeIdString.PropValue.COUNTER:
                    return VariableType.Counter;

                case VariableTypeIdString.PropValue.RETENTIVETIMER:
                    return VariableType.RetentiveTimer;

                case VariableTypeIdString.PropValue.LONGTIMER:
                    return VariableType.Ltimer;

                case VariableTypeIdString.PropValue.LONGCOUNTER:
                    return VariableType.Lcounter;

                case VariableTypeIdString.PropValue.LONGRETENTIVETIMER:
                    return VariableType.LretentiveTimer;

                // The short codes "fb" and "fun" come back as Function_block and Function.
                case VariableTypeIdString.PropValue.FB:
                    return VariableType.Function_block;

                case VariableTypeIdString.PropValue.FUN:
                    return VariableType.Function;

                case VariableTypeIdString.PropValue.STRUCT:
                    return VariableType.Struct;

                case VariableTypeIdString.PropValue.STRUCT_MEMBER:
                    return VariableType.StructMember;

                // NONE is an ordinary code that is read back as VariableType.None. It is not the
                // same as the invalid code that the reverse translator writes for unknown types.
                case VariableTypeIdString.PropValue.NONE:
                    return VariableType.None;

                // The generic family codes all begin with uppercase "A". The lowercase elementary
                // codes therefore can never match any of these cases.
                case VariableTypeIdString.PropValue.ANY:
                    return VariableType.Any;

                case VariableTypeIdString.PropValue.ANY_BITADDR:
                    return VariableType.AnyBitAddr;

                case VariableTypeIdString.PropValue.ANY_WORDADDR:
                    return VariableType.AnyWordAddr;

                case VariableTypeIdString.PropValue.ANY_STRING:
                    return VariableType.AnyString;

                case VariableTypeIdString.PropValue.ANYSTRING_SINGLE:
                    return VariableType.AnyStringSg;

                case VariableTypeIdString.PropValue.ANYSTRING_DOUBLE:
                    return VariableType.AnyStringDb;

                case VariableTypeIdString.PropValue.ANY_ELEMENTARY:
                    return VariableType.AnyElementary;

                // The code ANY_ELEMENTARY_IEC is read as AnyElementaryExIecRestrict, so the names
                // on the two sides differ here.
                case VariableTypeIdString.PropValue.ANY_ELEMENTARY_IEC:
                    return VariableType.AnyElementaryExIecRestrict;

                case VariableTypeIdString.PropValue.ANY_MAGNITUDE:
                    return VariableType.AnyMagnitude;

                case VariableTypeIdString.PropValue.ANY_NUM:
                    return VariableType.AnyNum;

                case VariableTypeIdString.PropValue.ANY_BOOL:
                    return VariableType.AnyBool;

                case VariableTypeIdString.PropValue.ANY_INT:
                    return VariableType.AnyInt;

                case VariableTypeIdString.PropValue.ANY_SIGNED:
                    return VariableType.AnySigned;

                case VariableTypeIdString.PropValue.ANY_UNSIGNED:
                    return VariableType.AnyUnsigned;

                case VariableTypeIdString.PropValue.ANY_REAL:
                    return VariableType.AnyReal;

                case VariableTypeIdString.PropValue.ANYREAL_64:
                    return VariableType.AnyReal64;

                case VariableTypeIdString.PropValue.ANYREAL_32:
                    return VariableType.AnyReal32;

                case VariableTypeIdString.PropValue.ANY_BIT:
                    return VariableType.AnyBit;

                case VariableTypeIdString.PropValue.ANY_DERIVED:
                    return VariableType.AnyDerived;

                case VariableTypeIdString.PropValue.ANY16:
                    return VariableType.Any16;

                case VariableTypeIdString.PropValue.ANY16_S:
                    return VariableType.Any16s;

                case VariableTypeIdString.PropValue.ANY16_U:
                    return VariableType.Any16u;

                case VariableTypeIdString.PropValue.ANY32:
                    return VariableType.Any32;

                case VariableTypeIdString.PropValue.ANY32_S:
                    return VariableType.Any32s;

                case VariableTypeIdString.PropValue.ANY32_U:
                    return VariableType.Any32u;

                case VariableTypeIdString.PropValue.ANY64:
                    return VariableType.Any64;

                case VariableTypeIdString.PropValue.ANY64_S:
                    return VariableType.Any64s;

                case VariableTypeIdString.PropValue.ANY64_U:
                    return VariableType.Any64u;

                case VariableTypeIdString.PropValue.ANY_STRUCT:
                    return VariableType.AnyStruct;

                case VariableTypeIdString.PropValue.ANYWORD_ARRAY:
                    return VariableType.AnyWordArray;

                case VariableTypeIdString.PropValue.ANY16_ARRAY:
                    return VariableType.Any16Array;

                case VariableTypeIdString.PropValue.ANY16_S_ARRAY:
                    return VariableType.Any16sArray;

                case VariableTypeIdString.PropValue.ANY16_U_ARRAY:
                    return VariableType.Any16uArray;

                case VariableTypeIdString.PropValue.ANY32_ARRAY:
                    return VariableType.Any32Array;

                case VariableTypeIdString.PropValue.ANY32_S_ARRAY:
                    return VariableType.Any32sArray;

                case VariableTypeIdString.PropValue.ANY32_U_ARRAY:
                    return VariableType.Any32uArray;

                case VariableTypeIdString.PropValue.ANY64_ARRAY:
                    return VariableType.Any64Array;

                case VariableTypeIdString.PropValue.ANY64_S_ARRAY:
                    return VariableType.Any64sArray;

                case VariableTypeIdString.PropValue.ANY64_U_ARRAY:
                    return VariableType.Any64uArray;

                case VariableTypeIdString.PropValue.ANY_REAL_ARRAY:
                    return VariableType.AnyRealArray;

                case VariableTypeIdString.PropValue.ANY_REAL_32_ARRAY:
                    return VariableType.AnyReal32Array;

                case VariableTypeIdString.PropValue.ANY_REAL_64_ARRAY:
                    return VariableType.AnyReal64Array;

                case VariableTypeIdString.PropValue.ANY_STRING_ARRAY:
                    return VariableType.AnyStringArray;

                case VariableTypeIdString.PropValue.ANYSTRING_SINGLE_ARRAY:
                    return VariableType.AnyStringSgArray;

                case VariableTypeIdString.PropValue.ANYSTRING_DOUBLE_ARRAY:
                    return VariableType.AnyStringDbArray;

                case VariableTypeIdString.PropValue.ANYBIT_ARRAY:
                    return VariableType.AnyBitArray;

                case VariableTypeIdString.PropValue.ANY_DT:
                    return VariableType.AnyDt;

                case VariableTypeIdString.PropValue.ANY_TM:
                    return VariableType.AnyTm;

                case VariableTypeIdString.PropValue.ANY16_OR_STRING_SINGLE:
                    return VariableType.Any16OrStringSg;

                case VariableTypeIdString.PropValue.ANY_BOOL_OR_POINTER:
                    return VariableType.AnyBoolOrPointer;

                // 旧型仕様にも対応
                default:
                    // Any code not listed above, including the invalid code and null, is passed to
                    // the older translator, and its result is returned as is. A new instance is
                    // made on every call that reaches this branch.
                    var oldTranslator = new IdStringToVariableTypeOldTranslator();
                    return oldTranslator.Translate(s);

            }
        }
    }
}
