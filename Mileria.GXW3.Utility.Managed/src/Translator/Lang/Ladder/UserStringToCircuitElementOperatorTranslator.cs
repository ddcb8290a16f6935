/*
 * Turns user instruction text into a circuit element operator by creating a fresh
 * OperatorTranslator on each call and delegating to it. It returns null whenever that translator
 * finds no match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Utility.Managed.Translator.Mil;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder
{
    /// <summary>
    /// UserString表現の文字列をCircuitElementOperatorArgへ変換する
    /// </summary>
    public class UserStringToCircuitElementOperatorTranslator
    {
        /// <summary>
        /// User表現の文字列をCircuitElementOperatorに変換する
        /// </summary>
        public CircuitElementOperatorArg Translate(String text, List<CircuitElementArg> args)
        {
            // Only the number of arguments is used, as the arity; a null list throws here.
            return Translate(text, args.Count);
        }

        /// <summary>
        /// User表現の文字列をCircuitElementOperatorに変換する
        /// </summary>
        public CircuitElementOperatorArg Translate(String us, int arity)
        {
            OperatorTranslator translator = new OperatorTranslator();
            CircuitElementOperatorArg op = translator.UserStringToCircuitElementOperatorArg(us, arity);
            return op;
        }
    }
}
