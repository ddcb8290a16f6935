/*
 * Flattens a MilSequence into a flat array of string tokens. A command writes "mc", its operator's
 * mnemonic name and argument count, and then the tokens of each variable argument from
 * VariableToTokenTranslator. An annotation writes "ma", its key, each property as a key token
 * followed by a value token, and then "eol". One more "eol" closes the whole sequence. For
 * example, one annotation with key K and property p=v gives "ma", "K", "p", "v", "eol", "eol".
 */
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using System.Collections.Generic;
using System.Linq;

namespace Mileria.GXW3.Utility.Managed.Translator.Mil
{
    /// <summary>
    /// ア命令をトークンに変換
    /// </summary>
    public class MilToTokenTranslator
    {
        private VariableToTokenTranslator v2t;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="context"></param>
        public MilToTokenTranslator(TranslatorContext context)
        {
            v2t = new VariableToTokenTranslator(context);
        }

        /// <summary>
        /// トークンへの変換
        /// </summary>
        /// <param name="m">ア命令</param>
        /// <returns>トークン配列</returns>
        public string[] Translate(MilSequence m)
        {
            List<string> ret = new List<string>();

            foreach (MilElement e in m.Elements)
            {
                Translate(e, ret);
            }
            // The closing "eol" is always appended, so an empty sequence gives the single token
            // "eol".
            ret.Add("eol");

            return ret.ToArray();
        }

        private void Translate(MilElement me, List<string> tokens)
        {
            // Dispatches on the runtime type. Any element that is neither a command nor an
            // annotation throws.
            if (me is MilCommand)
            {
                Translate(me as MilCommand, tokens);
                return;
            }
            if (me is MilAnnotation)
            {
                Translate(me as MilAnnotation, tokens);
                return;
            }
            throw new MilSerializerUnsupportedItemException();
        }

        private void Translate(MilCommand mc, List<string> tokens)
        {
            // Commands get no "eol" of their own, unlike annotations; only the mnemonic's argument
            // count token follows the name.
            tokens.Add(MilTokens.MilCommand);
            TranslateOperator(mc.Operator, tokens);
            foreach (MilCommandArg arg in mc.Args)
            {
                TranslateArg(arg, tokens);
            }
        }

        private void TranslateOperator(MilOperatorArg milOperatorArg, List<string> tokens)
        {
            // Writes the Name and then the ArgNum of the MwAN that Mnemonic maps this operator to.
            // These two tokens always come in this order.
            Mnemonic.MwAN mwan = Mnemonic.OperatorToMwAN(milOperatorArg);
            tokens.Add(mwan.Name);
            tokens.Add(mwan.ArgNum.ToString());
        }

        private void TranslateArg(MilCommandArg a, List<string> tokens)
        {
            // Only variable arguments can be tokenized. Any other MilCommandArg throws.
            MilVariableArg v = a as MilVariableArg;
            if (v == null)
            {
                throw new MilSerializerUnsupportedItemException();
            }
            IEnumerable<string> bared = v2t.Translate(v.Variable);
            tokens.AddRange(bared);
        }

        private void Translate(MilAnnotation ma, List<string> tokens)
        {
            tokens.Add(MilTokens.MilAnnotation);
            tokens.Add(ma.Key);
            foreach (KeyValuePair<string, string> pp in ma.Properties)
            {
                TranslateProperty(pp, tokens);
            }
            tokens.Add("eol");
        }

        private void TranslateProperty(KeyValuePair<string, string> p, List<string> tokens)
        {
            tokens.Add(p.Key);
            tokens.Add(p.Value);
        }
    }
}
