/*
 * Builds a MIL sequence from a token stream read through PositionedToken. Translate dispatches on
 * the next token: "mc" starts a command, "ma" starts an annotation, and "eol" ends the sequence. A
 * command's operator decides how many variable arguments follow, and TokenToVariableTranslator
 * parses them. An annotation reads key and value pairs until its own "eol".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Utility.Managed.Translator.Lang;

namespace Mileria.GXW3.Utility.Managed.Translator.Mil
{
    /// <summary>
    /// トークン列を Mil に変換するクラス
    /// </summary>
    public class TokenToMilTranslator
    {
        TokenToVariableTranslator t2v;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="context">翻訳コンテキスト</param>
        public TokenToMilTranslator(TranslatorContext context)
        {
            t2v = new TokenToVariableTranslator(context);
        }

        /// <summary>
        /// 変換する
        /// </summary>
        /// <param name="positionedToken">トークンと、それが存在する位置</param>
        /// <returns>MIL の列</returns>
        public MilSequence Translate(PositionedToken positionedToken)
        {
            MilSequence mil = new MilSequence(new MilElement[0]);
            while (true)
            {
                // Running out of tokens before the closing "eol" raises
                // MilSerializerUnsupportedItemException, and so does any unknown leading token.
                if (positionedToken.IsEnd()) throw new MilSerializerUnsupportedItemException();
                switch (positionedToken.Peek())
                {
                    case "eol":
                        // The "eol" is consumed, which leaves the stream positioned after this
                        // sequence.
                        positionedToken.Skip();
                        return mil;
                    case "mc":
                        mil.Elements.Add(TranslateMilCommand(positionedToken));
                        break;
                    case "ma":
                        mil.Elements.Add(TranslateMilAnnotation(positionedToken));
                        break;
                    default:
                        throw new MilSerializerUnsupportedItemException();
                }
            }
        }

        private MilCommand TranslateMilCommand(PositionedToken positionedToken)
        {
            // Skips the "mc" token that Translate peeked at. This marker and "ma" match the
            // MilIdString.ObjName values.
            positionedToken.Skip();
            MilOperatorArg op = TranslateOperator(positionedToken);
            var args = new List<MilCommandArg>();
            // The argument count is not in the stream; it comes from the operator's ArgSpecs, so
            // exactly that many variables are read next.
            var c = op.ArgSpecs.Count();
            for (int i = 0; i < c; ++i)
            {
                args.Add(TranslateArg(positionedToken));
            }
            return new MilCommand(op, args.ToArray());
        }

        private MilOperatorArg TranslateOperator(PositionedToken positionedToken)
        {
            // The operator takes two tokens, a mnemonic name and then an integer suffix, which
            // Mnemonic.MnemonicToOperator resolves together.
            string id = positionedToken.Get();
            int suffix = positionedToken.GetAsInt();
            return Mnemonic.MnemonicToOperator(id, suffix);
        }

        private MilCommandArg TranslateArg(PositionedToken positionedToken)
        {
            return new MilVariableArg(t2v.Translate(positionedToken));
        }

        private MilAnnotation TranslateMilAnnotation(PositionedToken positionedToken)
        {
            // Each annotation ends with its own "eol", so a sequence holding one annotation ends
            // in two, as in "ma K a 1 eol eol".
            positionedToken.Skip();
            string key = positionedToken.Get();
            var dictionary = new Dictionary<string, string>();
            while (true)
            {
                if (positionedToken.IsEnd()) throw new MilSerializerUnsupportedItemException();

                if (positionedToken.Peek() == "eol")
                {
                    positionedToken.Skip();
                    return new MilAnnotation(key, dictionary);
                }
                string k = positionedToken.Get();
                string v = positionedToken.Get();
                // Dictionary.Add throws ArgumentException on a repeated key, so duplicate property
                // keys make the parse fail.
                dictionary.Add(k, v);
            }
        }
    }
}
