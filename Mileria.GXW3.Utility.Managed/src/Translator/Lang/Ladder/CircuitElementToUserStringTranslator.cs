//-----------------------------------------------------------------------------
// <summary>
// 素子. 文字列に翻訳する.
// </summary>
//-----------------------------------------------------------------------------

using System;
using System.Collections.Generic; // List
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder
{
    // 素子. 文字列に翻訳する.
    public class CircuitElementToUserStringTranslator
    {
        /// <summary>
        /// Kept only to build v2us in the constructor, so the variable translator stays bound to
        /// this database for the instance's lifetime.
        /// </summary>
        private AbstractLabelDatabase LabelDatabase;

        // construcotr.
        public CircuitElementToUserStringTranslator(AbstractLabelDatabase ldb)
        {
            LabelDatabase = ldb;

            // object initialize.
            v2us = new VariableToUserStringTranslator(this.LabelDatabase);
        }

        // 文字列翻訳.
        public String Translate(CircuitElement ce) // CircuitElement to UserString.
        {
            // A null element yields an empty string instead of throwing.
            if (ce == null)
            {
                return "";
            }

            CircuitElementOperatorToUserStringTranslator op =
                new CircuitElementOperatorToUserStringTranslator();

            String opText = op.Translate(ce.Operator);

            // Runs lazily during AddRange below; each argument must be a
            // CircuitElementVariableArg, and null is passed as the variable translator's second
            // argument.
            var argtexts = ce.Args.Select(
                arg => {
                    return v2us.Translate((arg as CircuitElementVariableArg).Variable, null);
                }
            );

            // 演算子は演算子文字列を翻訳して設定.
            // リストに見つかった変数は文字列に全て翻訳して追加.
            List<String> ss = new List<String>();
            ss.Add(opText);
            ss.AddRange(argtexts);

            // Operator text first, then each argument text, one space between: operator text LD
            // with one argument text X0 gives "LD X0", and no arguments gives just the operator
            // text.
            return String.Join(" ", ss); // DELIM_WHITE_SAPCE.
        }

        private VariableToUserStringTranslator v2us;
    }
}
