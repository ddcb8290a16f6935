/*
 * Turns the short type codes in VariableTypeIdString.PropValue into VariableType values through
 * one switch, where each listed code returns the VariableType member with the same name as its
 * constant. Any string that no case matches goes to IdStringToVariableTypeOldTranslator, so codes
 * from the older scheme are read through that second, separate mapping. The translator keeps no
 * state: the constructor does nothing and each call depends only on its argument, so one instance
 * can be reused or a new one made for each call.
 */
using System;

using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang
{
    internal class IdStringToVariableTypeTranslator
    {
        // 文字列->変数型文字列、の対応記述
        public IdStringToVariableTypeTranslator()
        {
        }

        /// <summary>
        /// Matching is ordinal and case-sensitive, so "u" gives UINT_WORD while "U" gives UINT,
        /// and "ud" and "UD" are likewise different types. A null or unmatched string reaches the
        /// default branch, because a string switch matches no case for null.
        /// </summary>
        public VariableType TranslateVariableType(String s)
        {
            // The match is on the whole string, not on a prefix: "Ar64" returns ANYREAL_64 while
            // "Ar64a" returns ANY_REAL_64_ARRAY, and "lr" returns LREAL rather than LINT even
            // though LINT's code is "l". Case labels are compile-time constants, so the order of
            // the cases has no effect on the result, and two labels with the same value would stop
            // the code compiling; a new code therefore has to differ from every code that already
            // has a case here.
            switch (s)
            {
                case VariableTypeIdString.PropValue.BOOL:
                    return VariableType.BOOL;

                case VariableTypeIdString.PropValue.INT:
                    return VariableType.INT;

                // The lowercase code UINT_WORD is read as UINT_WORD. The uppercase UINT further down is
                // read as the separate UINT type.
                case VariableTypeIdString.PropValue.UINT_WORD:
                    return VariableType.UINT_WORD;

                // DINT's code "d" matches only when it stands alone: "dt" returns DATE and "dd"
                // returns DUMMYDEVICE from their own cases further down, never DINT.
                case VariableTypeIdString.PropValue.DINT:
                    return VariableType.DINT;

                case VariableTypeIdString.PropValue.LINT:
                    return VariableType.LINT;

                // The lowercase codes "ud" and "ul" belong to UDINT_DWORD and ULINT_LWORD. Their uppercase
                // forms belong to UDINT and ULINT.
                case VariableTypeIdString.PropValue.UDINT_DWORD:
                    return VariableType.UDINT_DWORD;

                case VariableTypeIdString.PropValue.ULINT_LWORD:
                    return VariableType.ULINT_LWORD;

                case VariableTypeIdString.PropValue.REAL:
                    return VariableType.REAL;

                // LREAL uses "lr"; the longer "lrt" belongs to LONGRETENTIVETIMER below, and
                // because the comparison is on the full string neither is taken for the other or
                // for LINT's "l".
                case VariableTypeIdString.PropValue.LREAL:
                    return VariableType.LREAL;

                case VariableTypeIdString.PropValue.UINT:
                    return VariableType.UINT;

                case VariableTypeIdString.PropValue.UDINT:
                    return VariableType.UDINT;

                case VariableTypeIdString.PropValue.ULINT:
                    return VariableType.ULINT;

                case VariableTypeIdString.PropValue.WORD:
                    return VariableType.WORD;

                case VariableTypeIdString.PropValue.DWORD:
                    return VariableType.DWORD;

                case VariableTypeIdString.PropValue.LWORD:
                    return VariableType.LWORD;

                case VariableTypeIdString.PropValue.STRING:
                    return VariableType.STRING;

                case VariableTypeIdString.PropValue.WSTRING:
                    return VariableType.WSTRING;

                case VariableTypeIdString.PropValue.POINTER:
                    return VariableType.POINTER;

                case VariableTypeIdString.PropValue.DATE:
                    return VariableType.DATE;

                case VariableTypeIdString.PropValue.TIME:
                    return VariableType.TIME;

                // TIME2 is reached only by the exact string "tm2"; "tm" alone stops at TIME above.
                case VariableTypeIdString.PropValue.TIME2:
                    return VariableType.TIME2;

                // The constant-bit codes come in three sizes, "k64", "k32" and "k16", each with
                // its own case, so a size outside that set, such as "k8", finds no case here and
                // goes to the default branch.
                case VariableTypeIdString.PropValue.KBIT64:
                    return VariableType.KBIT64;

                case VariableTypeIdString.PropValue.KBIT32:
                    return VariableType.KBIT32;

                case VariableTypeIdString.PropValue.KBIT16:
                    return VariableType.KBIT16;

                case VariableTypeIdString.PropValue.WDEVICE:
                    return VariableType.WDEVICE;

                case VariableTypeIdString.PropValue.BDEVICE:
                    return VariableType.BDEVICE;

                case VariableTypeIdString.PropValue.DUMMYDEVICE:
                    return VariableType.DUMMYDEVICE;

                // TIMER, COUNTER and RETENTIVETIMER use "t", "c" and "rt"; their long forms below
                // add a leading "l" ("lt", "lc", "lrt") and return the LONG types.
                case VariableTypeIdString.PropValue.TIMER:
                    return VariableType.TIMER;

                case VariableTypeIdString.PropValue.COUNTER:
                    return VariableType.COUNTER;

                case VariableTypeIdString.PropValue.RETENTIVETIMER:
                    return VariableType.RETENTIVETIMER;

                case VariableTypeIdString.PropValue.LONGTIMER:
                    return VariableType.LONGTIMER;

                case VariableTypeIdString.PropValue.LONGCOUNTER:
                    return VariableType.LONGCOUNTER;

                case VariableTypeIdString.PropValue.LONGRETENTIVETIMER:
                    return VariableType.LONGRETENTIVETIMER;

                // The short codes "fb" and "fun" come back as FB and FUN.
                case VariableTypeIdString.PropValue.FB:
                    return VariableType.FB;

                case VariableTypeIdString.PropValue.FUN:
                    return VariableType.FUN;

                case VariableTypeIdString.PropValue.STRUCT:
                    return VariableType.STRUCT;

                case VariableTypeIdString.PropValue.STRUCT_MEMBER:
                    return VariableType.STRUCT_MEMBER;

                // NONE is an ordinary code that is read back as VariableType.NONE. It is not the
                // same as the invalid code that the reverse translator writes for unknown types.
                case VariableTypeIdString.PropValue.NONE:
                    return VariableType.NONE;

                // Every generic code starts with uppercase "A", and no other code in PropValue
                // does, which keeps the two groups apart; ANY itself is the bare "A", so "A"
                // followed by anything else never returns ANY.
                case VariableTypeIdString.PropValue.ANY:
                    return VariableType.ANY;

                case VariableTypeIdString.PropValue.ANY_BITADDR:
                    return VariableType.ANY_BITADDR;

                case VariableTypeIdString.PropValue.ANY_WORDADDR:
                    return VariableType.ANY_WORDADDR;

                case VariableTypeIdString.PropValue.ANY_STRING:
                    return VariableType.ANY_STRING;

                case VariableTypeIdString.PropValue.ANYSTRING_SINGLE:
                    return VariableType.ANYSTRING_SINGLE;

                case VariableTypeIdString.PropValue.ANYSTRING_DOUBLE:
                    return VariableType.ANYSTRING_DOUBLE;

                case VariableTypeIdString.PropValue.ANY_ELEMENTARY:
                    return VariableType.ANY_ELEMENTARY;

                case VariableTypeIdString.PropValue.ANY_ELEMENTARY_IEC:
                    return VariableType.ANY_ELEMENTARY_IEC;

                case VariableTypeIdString.PropValue.ANY_MAGNITUDE:
                    return VariableType.ANY_MAGNITUDE;

                case VariableTypeIdString.PropValue.ANY_NUM:
                    return VariableType.ANY_NUM;

                case VariableTypeIdString.PropValue.ANY_BOOL:
                    return VariableType.ANY_BOOL;

                case VariableTypeIdString.PropValue.ANY_INT:
                    return VariableType.ANY_INT;

                // Codes in this group can differ by a single trailing letter: "As" gives
                // ANY_SIGNED, "Ass" ANYSTRING_SINGLE, "Ast" ANY_STRUCT and "Astr" ANY_STRING, each
                // through its own case.
                case VariableTypeIdString.PropValue.ANY_SIGNED:
                    return VariableType.ANY_SIGNED;

                case VariableTypeIdString.PropValue.ANY_UNSIGNED:
                    return VariableType.ANY_UNSIGNED;

                case VariableTypeIdString.PropValue.ANY_REAL:
                    return VariableType.ANY_REAL;

                case VariableTypeIdString.PropValue.ANYREAL_64:
                    return VariableType.ANYREAL_64;

                case VariableTypeIdString.PropValue.ANYREAL_32:
                    return VariableType.ANYREAL_32;

                case VariableTypeIdString.PropValue.ANY_BIT:
                    return VariableType.ANY_BIT;

                case VariableTypeIdString.PropValue.ANY_DERIVED:
                    return VariableType.ANY_DERIVED;

                // The sized generic codes are built from "A16", "A32" or "A64" plus suffixes: "s"
                // gives the signed form, "u" the unsigned form and a trailing "a" the array form,
                // so "A32ua" returns ANY32_U_ARRAY.
                case VariableTypeIdString.PropValue.ANY16:
                    return VariableType.ANY16;

                case VariableTypeIdString.PropValue.ANY16_S:
                    return VariableType.ANY16_S;

                case VariableTypeIdString.PropValue.ANY16_U:
                    return VariableType.ANY16_U;

                case VariableTypeIdString.PropValue.ANY32:
                    return VariableType.ANY32;

                case VariableTypeIdString.PropValue.ANY32_S:
                    return VariableType.ANY32_S;

                case VariableTypeIdString.PropValue.ANY32_U:
                    return VariableType.ANY32_U;

                case VariableTypeIdString.PropValue.ANY64:
                    return VariableType.ANY64;

                case VariableTypeIdString.PropValue.ANY64_S:
                    return VariableType.ANY64_S;

                case VariableTypeIdString.PropValue.ANY64_U:
                    return VariableType.ANY64_U;

                case VariableTypeIdString.PropValue.ANY_STRUCT:
                    return VariableType.ANY_STRUCT;

                // "Awa" returns ANYWORD_ARRAY, while "Awad", one letter longer, returns
                // ANY_WORDADDR from its case near the top of the generic group.
                case VariableTypeIdString.PropValue.ANYWORD_ARRAY:
                    return VariableType.ANYWORD_ARRAY;

                case VariableTypeIdString.PropValue.ANY16_ARRAY:
                    return VariableType.ANY16_ARRAY;

                case VariableTypeIdString.PropValue.ANY16_S_ARRAY:
                    return VariableType.ANY16_S_ARRAY;

                case VariableTypeIdString.PropValue.ANY16_U_ARRAY:
                    return VariableType.ANY16_U_ARRAY;

                case VariableTypeIdString.PropValue.ANY32_ARRAY:
                    return VariableType.ANY32_ARRAY;

                case VariableTypeIdString.PropValue.ANY32_S_ARRAY:
                    return VariableType.ANY32_S_ARRAY;

                case VariableTypeIdString.PropValue.ANY32_U_ARRAY:
                    return VariableType.ANY32_U_ARRAY;

                case VariableTypeIdString.PropValue.ANY64_ARRAY:
                    return VariableType.ANY64_ARRAY;

                case VariableTypeIdString.PropValue.ANY64_S_ARRAY:
                    return VariableType.ANY64_S_ARRAY;

                case VariableTypeIdString.PropValue.ANY64_U_ARRAY:
                    return VariableType.ANY64_U_ARRAY;

                case VariableTypeIdString.PropValue.ANY_REAL_ARRAY:
                    return VariableType.ANY_REAL_ARRAY;

                // The real-array codes put the array suffix after the size ("Ar32a", "Ar64a"),
                // while the non-array sized reals are "Ar32" and "Ar64"; dropping the final "a"
                // therefore gives ANYREAL_32 or ANYREAL_64 instead.
                case VariableTypeIdString.PropValue.ANY_REAL_32_ARRAY:
                    return VariableType.ANY_REAL_32_ARRAY;

                case VariableTypeIdString.PropValue.ANY_REAL_64_ARRAY:
                    return VariableType.ANY_REAL_64_ARRAY;

                case VariableTypeIdString.PropValue.ANY_STRING_ARRAY:
                    return VariableType.ANY_STRING_ARRAY;

                case VariableTypeIdString.PropValue.ANYSTRING_SINGLE_ARRAY:
                    return VariableType.ANYSTRING_SINGLE_ARRAY;

                case VariableTypeIdString.PropValue.ANYSTRING_DOUBLE_ARRAY:
                    return VariableType.ANYSTRING_DOUBLE_ARRAY;

                case VariableTypeIdString.PropValue.ANYBIT_ARRAY:
                    return VariableType.ANYBIT_ARRAY;

                case VariableTypeIdString.PropValue.ANY_DT:
                    return VariableType.ANY_DT;

                case VariableTypeIdString.PropValue.ANY_TM:
                    return VariableType.ANY_TM;

                // "A16oss" is a whole code of its own for ANY16_OR_STRING_SINGLE; it is not read
                // as "A16" with a suffix, so it never returns ANY16.
                case VariableTypeIdString.PropValue.ANY16_OR_STRING_SINGLE:
                    return VariableType.ANY16_OR_STRING_SINGLE;

                case VariableTypeIdString.PropValue.ANY_BOOL_OR_POINTER:
                    return VariableType.ANY_BOOL_OR_POINTER;

                // 旧型仕様にも対応
                default:
                    // PropValue also defines ECONST ("ec"), KHCONST ("khc") and INVALID ("xxx")
                    // with no case here, so those codes join null and every other unmatched string
                    // in this branch. A new IdStringToVariableTypeOldTranslator is created on each
                    // call that reaches it, and its Translate result is returned unchanged, so
                    // that translator alone decides what an unknown string yields.
                    var oldTranslator = new IdStringToVariableTypeOldTranslator();
                    return oldTranslator.Translate(s);

            }
        }
    }
}
