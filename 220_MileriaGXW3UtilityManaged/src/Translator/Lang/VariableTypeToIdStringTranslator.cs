using System;
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang
{
    /// <summary>
    /// Converts a VariableType into the short code it is stored under. It is the inverse of
    /// IdStringToVariableTypeTranslator, and the two switches must stay paired one to one so that a
    /// round trip returns the same type.
    /// </summary>
    internal class VariableTypeToIdStringTranslator
    {
        // 変数型->文字列、の対応記述
        public VariableTypeToIdStringTranslator()
        {
        }

        /// <summary>
        /// Every enum member listed here gets its own PropValue code. Any other value, including a
        /// member added to VariableType later without a case here, comes out as "xxx".
        /// </summary>
        public String TranslateVariableType(VariableType variableType)
        {
            // When a new type is added, put a case here and a matching case in the reverse switch.
            // If only this side is updated, the new code will read back through the old
            // translator.
            switch (variableType)
            {
                case VariableType.Bool:
                    return VariableTypeIdString.PropValue.BOOL;

                case VariableType.Int:
                    return VariableTypeIdString.PropValue.INT;

                // Uint is written with the lowercase code "u". UnsignedInt below is written with
                // the uppercase "U". The two must not be swapped, or values saved earlier will
                // reload as the other type.
                case VariableType.Uint:
                    return VariableTypeIdString.PropValue.UINT_WORD;

                case VariableType.Dint:
                    return VariableTypeIdString.PropValue.DINT;

                case VariableType.Lint:
                    return VariableTypeIdString.PropValue.LINT;

                // Udint and Ulint take the lowercase "ud" and "ul". UnsignedDint and UnsignedLint
                // take the uppercase "UD" and "UL".
                case VariableType.Udint:
                    return VariableTypeIdString.PropValue.UDINT_DWORD;

                case VariableType.Ulint:
                    return VariableTypeIdString.PropValue.ULINT_LWORD;

                case VariableType.Real:
                    return VariableTypeIdString.PropValue.REAL;

                case VariableType.Lreal:
                    return VariableTypeIdString.PropValue.LREAL;

                case VariableType.UnsignedInt:
                    return VariableTypeIdString.PropValue.UINT;

                case VariableType.UnsignedDint:
                    return VariableTypeIdString.PropValue.UDINT;

                case VariableType.UnsignedLint:
                    return VariableTypeIdString.PropValue.ULINT;

                case VariableType.Word:
                    return VariableTypeIdString.PropValue.WORD;

                case VariableType.Dword:
                    return VariableTypeIdString.PropValue.DWORD;

                case VariableType.Lword:
                    return VariableTypeIdString.PropValue.LWORD;

                case VariableType.String:
                    return VariableTypeIdString.PropValue.STRING;

                case VariableType.Wstring:
                    return VariableTypeIdString.PropValue.WSTRING;

                case VariableType.Pointer:
                    return VariableTypeIdString.PropValue.POINTER;

                case VariableType.Date:
                    return VariableTypeIdString.PropValue.DATE;

                case VariableType.Time:
                    return VariableTypeIdString.PropValue.TIME;

                case VariableType.Time2:
                    return VariableTypeIdString.PropValue.TIME2;

                case VariableType.Bit64Const:
                    return VariableTypeIdString.PropValue.KBIT64;

                case VariableType.Bit32Const:
                    return VariableTypeIdString.PropValue.KBIT32;

                case VariableType.Bit16Const:
                    return VariableTypeIdString.PropValue.KBIT16;

                case VariableType.Wdevice:
                    return VariableTypeIdString.PropValue.WDEVICE;

                case VariableType.Bdevice:
                    return VariableTypeIdString.PropValue.BDEVICE;

                case VariableType.DummyDevice:
                    return VariableTypeIdString.PropValue.DUMMYDEVICE;

                case VariableType.Timer:
                    return VariableTypeIdString.PropValue.TIMER;

                case VariableType.Counter:
                    return VariableTypeIdString.PropValue.COUNTER;

                case VariableType.RetentiveTimer:
                    return VariableTypeIdString.PropValue.RETENTIVETIMER;

                case VariableType.Ltimer:
                    return VariableTypeIdString.PropValue.LONGTIMER;

                case VariableType.Lcounter:
                    return VariableTypeIdString.PropValue.LONGCOUNTER;

                case VariableType.LretentiveTimer:
                    return VariableTypeIdString.PropValue.LONGRETENTIVETIMER;

                // Function_block is stored as "fb" and Function as "fun".
                case VariableType.Function_block:
                    return VariableTypeIdString.PropValue.FB;

                case VariableType.Function:
                    return VariableTypeIdString.PropValue.FUN;

                case VariableType.Struct:
                    return VariableTypeIdString.PropValue.STRUCT;

                case VariableType.StructMember:
                    return VariableTypeIdString.PropValue.STRUCT_MEMBER;

                // None is given its own code, "nn", so it is not confused with the invalid code
                // used in the default branch.
                case VariableType.None:
                    return VariableTypeIdString.PropValue.NONE;

                case VariableType.Any:
                    return VariableTypeIdString.PropValue.ANY;

                case VariableType.AnyBitAddr:
                    return VariableTypeIdString.PropValue.ANY_BITADDR;

                case VariableType.AnyWordAddr:
                    return VariableTypeIdString.PropValue.ANY_WORDADDR;

                case VariableType.AnyString:
                    return VariableTypeIdString.PropValue.ANY_STRING;

                case VariableType.AnyStringSg:
                    return VariableTypeIdString.PropValue.ANYSTRING_SINGLE;

                case VariableType.AnyStringDb:
                    return VariableTypeIdString.PropValue.ANYSTRING_DOUBLE;

                case VariableType.AnyElementary:
                    return VariableTypeIdString.PropValue.ANY_ELEMENTARY;

                // The enum member AnyElementaryExIecRestrict is written with the code
                // ANY_ELEMENTARY_IEC.
                case VariableType.AnyElementaryExIecRestrict:
                    return VariableTypeIdString.PropValue.ANY_ELEMENTARY_IEC;

                case VariableType.AnyMagnitude:
                    return VariableTypeIdString.PropValue.ANY_MAGNITUDE;

                case VariableType.AnyNum:
                    return VariableTypeIdString.PropValue.ANY_NUM;

                case VariableType.AnyBool:
                    return VariableTypeIdString.PropValue.ANY_BOOL;

                case VariableType.AnyInt:
                    return VariableTypeIdString.PropValue.ANY_INT;

                case VariableType.AnySigned:
                    return VariableTypeIdString.PropValue.ANY_SIGNED;

                case VariableType.AnyUnsigned:
                    return VariableTypeIdString.PropValue.ANY_UNSIGNED;

                case VariableType.AnyReal:
                    return VariableTypeIdString.PropValue.ANY_REAL;

                case VariableType.AnyReal64:
                    return VariableTypeIdString.PropValue.ANYREAL_64;

                case VariableType.AnyReal32:
                    return VariableTypeIdString.PropValue.ANYREAL_32;

                case VariableType.AnyBit:
                    return VariableTypeIdString.PropValue.ANY_BIT;

                case VariableType.AnyDerived:
                    return VariableTypeIdString.PropValue.ANY_DERIVED;

                case VariableType.Any16:
                    return VariableTypeIdString.PropValue.ANY16;

                case VariableType.Any16s:
                    return VariableTypeIdString.PropValue.ANY16_S;

                case VariableType.Any16u:
                    return VariableTypeIdString.PropValue.ANY16_U;

                case VariableType.Any32:
                    return VariableTypeIdString.PropValue.ANY32;

                case VariableType.Any32s:
                    return VariableTypeIdString.PropValue.ANY32_S;

                case VariableType.Any32u:
                    return VariableTypeIdString.PropValue.ANY32_U;

                case VariableType.Any64:
                    return VariableTypeIdString.PropValue.ANY64;

                case VariableType.Any64s:
                    return VariableTypeIdString.PropValue.ANY64_S;

                case VariableType.Any64u:
                    return VariableTypeIdString.PropValue.ANY64_U;

                case VariableType.AnyStruct:
                    return VariableTypeIdString.PropValue.ANY_STRUCT;

                case VariableType.AnyWordArray:
                    return VariableTypeIdString.PropValue.ANYWORD_ARRAY;

                case VariableType.Any16Array:
                    return VariableTypeIdString.PropValue.ANY16_ARRAY;

                case VariableType.Any16sArray:
                    return VariableTypeIdString.PropValue.ANY16_S_ARRAY;

                case VariableType.Any16uArray:
                    return VariableTypeIdString.PropValue.ANY16_U_ARRAY;

                case VariableType.Any32Array:
                    return VariableTypeIdString.PropValue.ANY32_ARRAY;

                case VariableType.Any32sArray:
                    return VariableTypeIdString.PropValue.ANY32_S_ARRAY;

                case VariableType.Any32uArray:
                    return VariableTypeIdString.PropValue.ANY32_U_ARRAY;

                case VariableType.Any64Array:
                    return VariableTypeIdString.PropValue.ANY64_ARRAY;

                case VariableType.Any64sArray:
                    return VariableTypeIdString.PropValue.ANY64_S_ARRAY;

                case VariableType.Any64uArray:
                    return VariableTypeIdString.PropValue.ANY64_U_ARRAY;

                case VariableType.AnyRealArray:
                    return VariableTypeIdString.PropValue.ANY_REAL_ARRAY;

                case VariableType.AnyReal32Array:
                    return VariableTypeIdString.PropValue.ANY_REAL_32_ARRAY;

                case VariableType.AnyReal64Array:
                    return VariableTypeIdString.PropValue.ANY_REAL_64_ARRAY;

                case VariableType.AnyStringArray:
                    return VariableTypeIdString.PropValue.ANY_STRING_ARRAY;

                case VariableType.AnyStringSgArray:
                    return VariableTypeIdString.PropValue.ANYSTRING_SINGLE_ARRAY;

                case VariableType.AnyStringDbArray:
                    return VariableTypeIdString.PropValue.ANYSTRING_DOUBLE_ARRAY;

                case VariableType.AnyBitArray:
                    return VariableTypeIdString.PropValue.ANYBIT_ARRAY;

                case VariableType.AnyDt:
                    return VariableTypeIdString.PropValue.ANY_DT;

                case VariableType.AnyTm:
                    return VariableTypeIdString.PropValue.ANY_TM;

                case VariableType.Any16OrStringSg:
                    return VariableTypeIdString.PropValue.ANY16_OR_STRING_SINGLE;

                case VariableType.AnyBoolOrPointer:
                    return VariableTypeIdString.PropValue.ANY_BOOL_OR_POINTER;


                // This literal has the same value as PropValue.INVALID. Both must stay equal if
                // either one changes. When read back, "xxx" matches no case in the reverse switch
                // and goes to the old translator.
                default:
                    return "xxx";
            }
        }
    }
}
