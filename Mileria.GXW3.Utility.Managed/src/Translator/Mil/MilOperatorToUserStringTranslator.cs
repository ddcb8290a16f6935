/*
 * Turns a MIL operator with its argument specs into the mnemonic text shown to users. Translate
 * asks Mnemonic.OperatorToMnemonic for a name up to three times: first with each argument widened
 * to a sign-specific abstract type from GetAnyVariableType, then to a sign-agnostic one from
 * GetAnyVariableType2, then with the original specs. If all lookups fail, it builds a bracketed
 * fallback text. The operator's ArgSpecs are swapped in place during the lookups and put back
 * before the final try.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;

namespace Mileria.GXW3.Utility.Managed.Translator.Mil
{
    /// <summary>
    /// MIL 演算子を、ユーザー文字列に変換するクラス
    /// </summary>
    public class MilOperatorToUserStringTranslator
    {
        /// <summary>
        /// 変数の型に対応する任意の型を求める
        /// </summary>
        /// <param name="tempArg"></param>
        /// <returns></returns>
        private VariableType GetAnyVariableType(MilArgSpec tempArg)
        {
            // Only the fixed bit area types of width 1, 16, 32 and 64 are widened, and each keeps
            // its signedness, so FixedBitAreaUnsigned32 becomes ANY32_U. Any other type is
            // returned unchanged.
            switch (tempArg.Type)
            {
                case VariableType.FixedBitArea1: return VariableType.ANY_BOOL;
                case VariableType.FixedBitArea16: return VariableType.ANY16_S;
                case VariableType.FixedBitAreaUnsigned16: return VariableType.ANY16_U;
                case VariableType.FixedBitArea32: return VariableType.ANY32_S;
                case VariableType.FixedBitAreaUnsigned32: return VariableType.ANY32_U;
                case VariableType.FixedBitArea64: return VariableType.ANY64_S;
                case VariableType.FixedBitAreaUnsigned64: return VariableType.ANY64_U;
                default: return tempArg.Type;
            }
        }

        /// <summary>
        /// 変数の型に対応する任意の型（符号の有無を問わない候補）を求める
        /// </summary>
        /// <param name="tempArg"></param>
        /// <returns></returns>
        private VariableType GetAnyVariableType2(MilArgSpec tempArg)
        {
            // Uses the same widths as GetAnyVariableType, but signed and unsigned collapse onto
            // one type, so both FixedBitArea16 and FixedBitAreaUnsigned16 give ANY16. This is the
            // looser second candidate.
            switch (tempArg.Type)
            {
                case VariableType.FixedBitArea1: return VariableType.ANY_BOOL;
                case VariableType.FixedBitArea16:
                case VariableType.FixedBitAreaUnsigned16: return VariableType.ANY16;
                case VariableType.FixedBitArea32:
                case VariableType.FixedBitAreaUnsigned32: return VariableType.ANY32;
                case VariableType.FixedBitArea64:
                case VariableType.FixedBitAreaUnsigned64: return VariableType.ANY64;
                default: return tempArg.Type;
            }
        }

        /// <summary>
        /// 変換する
        /// </summary>
        /// <param name="op">演算子</param>
        /// <returns></returns>
        public string Translate(MilOperatorArg op)
        {
            string s = null;
            // With no arguments there is nothing to abstract, so a single lookup is made on the
            // operator as given.
            if (op.ArgSpecs.Length != 0)
            {
                // 1回目: 変数を抽象化した値で、変換してみる

                // 引数を書き換える
                var tempArgs_o = op.ArgSpecs;
                // Both candidate lists are built in one pass with one spec per original argument,
                // so each keeps the argument count and order of op.ArgSpecs.
                var tempArgs1 = new List<MilArgSpec>();
                var tempArgs2 = new List<MilArgSpec>();
                foreach (var tempArg in op.ArgSpecs)
                {
                    tempArgs1.Add(new MilArgSpec(GetAnyVariableType(tempArg), -1, MilArgType.AbstVar));
                    tempArgs2.Add(new MilArgSpec(GetAnyVariableType2(tempArg), -1, MilArgType.AbstVar));
                }

                // The lookup reads ArgSpecs from op itself, so the abstract specs are written into
                // the caller's object for the time of the trial.
                op.ArgSpecs = tempArgs1.ToArray();
                s = Mnemonic.OperatorToMnemonic(op);
                
                if (s == null)
                {
                    // The sign-agnostic set is tried only when the sign-specific set found no
                    // mnemonic.
                    op.ArgSpecs = tempArgs2.ToArray();
                    s = Mnemonic.OperatorToMnemonic(op);
                }
                // Restoring here, before the last lookup and the fallback text, leaves the
                // caller's op with its own specs and lets both later steps see the concrete
                // arguments.
                op.ArgSpecs = tempArgs_o;

                if (s == null)
                {
                    s = Mnemonic.OperatorToMnemonic(op);
                }
            }
            else
            {
                s = Mnemonic.OperatorToMnemonic(op);
            }
            if (s == null)
            {
                // The fallback is the operator name followed by each spec's ToString, joined by
                // commas inside brackets. For example, two specs A and B give "Op[A,B]" and no
                // specs give "Op[]".
                s = op.Operator.ToString() + "[";
                bool first = true;
                foreach (var t in op.ArgSpecs)
                {
                    if (!first)
                    {
                        s += ",";
                    }
                    s += t.ToString();
                    first = false;
                }
                s += "]";
            }

            // Everything from the first double underscore on is dropped, so a result like "ABC__2"
            // is shown as "ABC". Text without "__" is returned whole.
            int suffix_start_index = s.IndexOf("__");
            if (suffix_start_index < 0)
            {
                return s;
            }
            return s.Substring(0, suffix_start_index);
        }
    }
}
