/*
 * Turns each VariableType value into the short PropValue string code it is stored under, the
 * inverse of the string-to-type switch in IdStringToVariableTypeTranslator. The class holds no
 * fields and its constructor does nothing, so an instance can be made anywhere and called any
 * number of times, in any order, with the same result. The single method is one enum switch: every
 * listed member returns its matching PropValue constant, and all other values fall to a fixed
 * literal. A code written here reads back as the same member only when the reverse switch has a
 * case for that same constant.
 */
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
                // A switch statement over an enum gets no compiler check that every member is
                // covered, so a member left out of this list still compiles and quietly takes the
                // default branch. The first case shows the round trip: BOOL returns
                // PropValue.BOOL, and the reverse switch matches that constant and returns
                // VariableType.BOOL.
                case VariableType.BOOL:
                    return VariableTypeIdString.PropValue.BOOL;

                case VariableType.INT:
                    return VariableTypeIdString.PropValue.INT;

                // UINT_WORD is written with the lowercase code "u". UINT below is written with
                // the uppercase "U". The two must not be swapped, or values saved earlier will
                // reload as the other type.
                case VariableType.UINT_WORD:
                    // Round trip: UINT_WORD gives PropValue.UINT_WORD, which the reverse switch
                    // maps back to UINT_WORD and not to UINT, because the two constants are
                    // separate case labels there.
                    return VariableTypeIdString.PropValue.UINT_WORD;

                case VariableType.DINT:
                    return VariableTypeIdString.PropValue.DINT;

                case VariableType.LINT:
                    return VariableTypeIdString.PropValue.LINT;

                // UDINT_DWORD and ULINT_LWORD take the lowercase "ud" and "ul". UDINT and ULINT
                // take the uppercase "UD" and "UL".
                case VariableType.UDINT_DWORD:
                    return VariableTypeIdString.PropValue.UDINT_DWORD;

                case VariableType.ULINT_LWORD:
                    return VariableTypeIdString.PropValue.ULINT_LWORD;

                case VariableType.REAL:
                    return VariableTypeIdString.PropValue.REAL;

                case VariableType.LREAL:
                    return VariableTypeIdString.PropValue.LREAL;

                // Labels here are enum members, so this switch would still compile if
                // PropValue.UINT and PropValue.UINT_WORD held the same value. The clash would show
                // up only in the reverse string switch, which would then fail to compile on the
                // duplicate label.
                case VariableType.UINT:
                    return VariableTypeIdString.PropValue.UINT;

                // UDINT and ULINT are separate members from UDINT_DWORD and ULINT_LWORD above.
                // Each of the four returns its own constant, so none of them reads back as its
                // partner.
                case VariableType.UDINT:
                    return VariableTypeIdString.PropValue.UDINT;

                case VariableType.ULINT:
                    return VariableTypeIdString.PropValue.ULINT;

                case VariableType.WORD:
                    return VariableTypeIdString.PropValue.WORD;

                case VariableType.DWORD:
                    return VariableTypeIdString.PropValue.DWORD;

                case VariableType.LWORD:
                    return VariableTypeIdString.PropValue.LWORD;

                case VariableType.STRING:
                    return VariableTypeIdString.PropValue.STRING;

                case VariableType.WSTRING:
                    return VariableTypeIdString.PropValue.WSTRING;

                case VariableType.POINTER:
                    return VariableTypeIdString.PropValue.POINTER;

                case VariableType.DATE:
                    return VariableTypeIdString.PropValue.DATE;

                case VariableType.TIME:
                    return VariableTypeIdString.PropValue.TIME;

                // TIME and TIME2 are separate members with separate constants. Mapping both to one
                // code would make one of them reload as the other, since the reverse switch can
                // return only one member per code.
                case VariableType.TIME2:
                    return VariableTypeIdString.PropValue.TIME2;

                // The three KBIT sizes each keep their own code, so the width survives a round
                // trip.
                case VariableType.KBIT64:
                    return VariableTypeIdString.PropValue.KBIT64;

                case VariableType.KBIT32:
                    return VariableTypeIdString.PropValue.KBIT32;

                case VariableType.KBIT16:
                    return VariableTypeIdString.PropValue.KBIT16;

                case VariableType.WDEVICE:
                    return VariableTypeIdString.PropValue.WDEVICE;

                case VariableType.BDEVICE:
                    return VariableTypeIdString.PropValue.BDEVICE;

                case VariableType.DUMMYDEVICE:
                    return VariableTypeIdString.PropValue.DUMMYDEVICE;

                // The plain, retentive and long timer and counter members each return a distinct
                // constant, and the reverse switch has a matching case for every one of the six.
                case VariableType.TIMER:
                    return VariableTypeIdString.PropValue.TIMER;

                case VariableType.COUNTER:
                    return VariableTypeIdString.PropValue.COUNTER;

                case VariableType.RETENTIVETIMER:
                    return VariableTypeIdString.PropValue.RETENTIVETIMER;

                case VariableType.LONGTIMER:
                    return VariableTypeIdString.PropValue.LONGTIMER;

                case VariableType.LONGCOUNTER:
                    return VariableTypeIdString.PropValue.LONGCOUNTER;

                case VariableType.LONGRETENTIVETIMER:
                    return VariableTypeIdString.PropValue.LONGRETENTIVETIMER;

                // FB is stored as "fb" and FUN as "fun".
                case VariableType.FB:
                    return VariableTypeIdString.PropValue.FB;

                case VariableType.FUN:
                    return VariableTypeIdString.PropValue.FUN;

                // STRUCT and STRUCT_MEMBER are stored under different codes, so a struct and a
                // member of one stay distinguishable after reload.
                case VariableType.STRUCT:
                    return VariableTypeIdString.PropValue.STRUCT;

                case VariableType.STRUCT_MEMBER:
                    return VariableTypeIdString.PropValue.STRUCT_MEMBER;

                // None is given its own code, "nn", so it is not confused with the invalid code
                // used in the default branch.
                case VariableType.NONE:
                    // Because NONE has a case of its own, VariableType.NONE round trips to itself
                    // through the reverse switch. An unlisted value, by contrast, comes back as no
                    // member through that switch's cases.
                    return VariableTypeIdString.PropValue.NONE;

                // The generic ANY family starts here and runs to the end of the listed cases. Each
                // member returns the PropValue constant of the same name, so the reverse switch
                // needs one matching label per member.
                case VariableType.ANY:
                    return VariableTypeIdString.PropValue.ANY;

                case VariableType.ANY_BITADDR:
                    return VariableTypeIdString.PropValue.ANY_BITADDR;

                case VariableType.ANY_WORDADDR:
                    return VariableTypeIdString.PropValue.ANY_WORDADDR;

                case VariableType.ANY_STRING:
                    return VariableTypeIdString.PropValue.ANY_STRING;

                case VariableType.ANYSTRING_SINGLE:
                    return VariableTypeIdString.PropValue.ANYSTRING_SINGLE;

                case VariableType.ANYSTRING_DOUBLE:
                    return VariableTypeIdString.PropValue.ANYSTRING_DOUBLE;

                case VariableType.ANY_ELEMENTARY:
                    return VariableTypeIdString.PropValue.ANY_ELEMENTARY;

                case VariableType.ANY_ELEMENTARY_IEC:
                    return VariableTypeIdString.PropValue.ANY_ELEMENTARY_IEC;

                case VariableType.ANY_MAGNITUDE:
                    return VariableTypeIdString.PropValue.ANY_MAGNITUDE;

                case VariableType.ANY_NUM:
                    return VariableTypeIdString.PropValue.ANY_NUM;

                case VariableType.ANY_BOOL:
                    return VariableTypeIdString.PropValue.ANY_BOOL;

                case VariableType.ANY_INT:
                    return VariableTypeIdString.PropValue.ANY_INT;

                case VariableType.ANY_SIGNED:
                    return VariableTypeIdString.PropValue.ANY_SIGNED;

                case VariableType.ANY_UNSIGNED:
                    return VariableTypeIdString.PropValue.ANY_UNSIGNED;

                case VariableType.ANY_REAL:
                    return VariableTypeIdString.PropValue.ANY_REAL;

                case VariableType.ANYREAL_64:
                    return VariableTypeIdString.PropValue.ANYREAL_64;

                case VariableType.ANYREAL_32:
                    return VariableTypeIdString.PropValue.ANYREAL_32;

                case VariableType.ANY_BIT:
                    return VariableTypeIdString.PropValue.ANY_BIT;

                case VariableType.ANY_DERIVED:
                    return VariableTypeIdString.PropValue.ANY_DERIVED;

                case VariableType.ANY16:
                    return VariableTypeIdString.PropValue.ANY16;

                case VariableType.ANY16_S:
                    return VariableTypeIdString.PropValue.ANY16_S;

                case VariableType.ANY16_U:
                    return VariableTypeIdString.PropValue.ANY16_U;

                case VariableType.ANY32:
                    return VariableTypeIdString.PropValue.ANY32;

                case VariableType.ANY32_S:
                    return VariableTypeIdString.PropValue.ANY32_S;

                case VariableType.ANY32_U:
                    return VariableTypeIdString.PropValue.ANY32_U;

                case VariableType.ANY64:
                    return VariableTypeIdString.PropValue.ANY64;

                case VariableType.ANY64_S:
                    return VariableTypeIdString.PropValue.ANY64_S;

                case VariableType.ANY64_U:
                    return VariableTypeIdString.PropValue.ANY64_U;

                case VariableType.ANY_STRUCT:
                    return VariableTypeIdString.PropValue.ANY_STRUCT;

                // The array variants map one to one like the scalar ANY members. For example,
                // ANY16_S_ARRAY returns PropValue.ANY16_S_ARRAY, a separate constant from
                // PropValue.ANY16_S, so arrays and scalars do not merge on reload.
                case VariableType.ANYWORD_ARRAY:
                    return VariableTypeIdString.PropValue.ANYWORD_ARRAY;

                case VariableType.ANY16_ARRAY:
                    return VariableTypeIdString.PropValue.ANY16_ARRAY;

                case VariableType.ANY16_S_ARRAY:
                    return VariableTypeIdString.PropValue.ANY16_S_ARRAY;

                case VariableType.ANY16_U_ARRAY:
                    return VariableTypeIdString.PropValue.ANY16_U_ARRAY;

                case VariableType.ANY32_ARRAY:
                    return VariableTypeIdString.PropValue.ANY32_ARRAY;

                case VariableType.ANY32_S_ARRAY:
                    return VariableTypeIdString.PropValue.ANY32_S_ARRAY;

                case VariableType.ANY32_U_ARRAY:
                    return VariableTypeIdString.PropValue.ANY32_U_ARRAY;

                case VariableType.ANY64_ARRAY:
                    return VariableTypeIdString.PropValue.ANY64_ARRAY;

                case VariableType.ANY64_S_ARRAY:
                    return VariableTypeIdString.PropValue.ANY64_S_ARRAY;

                case VariableType.ANY64_U_ARRAY:
                    return VariableTypeIdString.PropValue.ANY64_U_ARRAY;

                case VariableType.ANY_REAL_ARRAY:
                    return VariableTypeIdString.PropValue.ANY_REAL_ARRAY;

                case VariableType.ANY_REAL_32_ARRAY:
                    return VariableTypeIdString.PropValue.ANY_REAL_32_ARRAY;

                case VariableType.ANY_REAL_64_ARRAY:
                    return VariableTypeIdString.PropValue.ANY_REAL_64_ARRAY;

                case VariableType.ANY_STRING_ARRAY:
                    return VariableTypeIdString.PropValue.ANY_STRING_ARRAY;

                case VariableType.ANYSTRING_SINGLE_ARRAY:
                    return VariableTypeIdString.PropValue.ANYSTRING_SINGLE_ARRAY;

                case VariableType.ANYSTRING_DOUBLE_ARRAY:
                    return VariableTypeIdString.PropValue.ANYSTRING_DOUBLE_ARRAY;

                case VariableType.ANYBIT_ARRAY:
                    return VariableTypeIdString.PropValue.ANYBIT_ARRAY;

                case VariableType.ANY_DT:
                    return VariableTypeIdString.PropValue.ANY_DT;

                case VariableType.ANY_TM:
                    return VariableTypeIdString.PropValue.ANY_TM;

                // ANY16_OR_STRING_SINGLE and ANY_BOOL_OR_POINTER are the last explicit cases. Any
                // value still unmatched at this point falls to the default, including an integer
                // cast to VariableType that matches no listed case.
                case VariableType.ANY16_OR_STRING_SINGLE:
                    return VariableTypeIdString.PropValue.ANY16_OR_STRING_SINGLE;

                case VariableType.ANY_BOOL_OR_POINTER:
                    return VariableTypeIdString.PropValue.ANY_BOOL_OR_POINTER;


                // This literal has the same value as PropValue.INVALID. Both must stay equal if
                // either one changes. When read back, "xxx" matches no case in the reverse switch
                // and goes to the old translator.
                default:
                    // The default returns a fixed, non-null literal instead of throwing, so an
                    // unknown type still yields a string the caller can store.
                    return "xxx";
            }
        }
    }
}
