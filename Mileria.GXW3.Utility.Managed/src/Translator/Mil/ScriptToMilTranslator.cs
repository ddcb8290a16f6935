/*
 * Parses a screening string back into a MIL sequence through IdStringToMilTranslator, which is
 * created lazily from the context and reused. A leading "V1:", the prefix MilToScriptTranslator
 * writes, is stripped first. A string without it is passed on whole.
 */
using System;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Utility.Managed.Translator.Lang;

namespace Mileria.GXW3.Utility.Managed.Translator.Mil
{
    /// <summary>
    /// スクリーニング文字列を MIL に変換するクラス
    /// </summary>
    public class ScriptToMilTranslator
    {
        IdStringToMilTranslator _s2mV1;

        /// <summary>
        /// 翻訳コンテキスト
        /// </summary>
        TranslatorContext Context { get; set; }

        /// <summary>
        /// IdStringToMilTranslator
        /// </summary>
        IdStringToMilTranslator s2mV1
        {
            get
            {
                // The parser is built on first use from the context given to the constructor.
                if (_s2mV1 == null) _s2mV1 = new IdStringToMilTranslator(Context);
                return _s2mV1;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ScriptToMilTranslator(TranslatorContext context)
        {
            Context = context;
        }

        /// <summary>
        /// 変換を実行する
        /// </summary>
        /// <param name="s">スクリーニング文字列</param>
        /// <returns>MIL</returns>
        public MilSequence Translate(string s)
        {
            // Strings with and without the prefix go to the same parser, so "V1:abc" and "abc" are
            // parsed identically.
            if (s.StartsWith(MilToScriptTranslator.PrefixVersion1))
            {
                return s2mV1.Translate(s.Substring(MilToScriptTranslator.PrefixVersion1.Length));
            }
            else
            {
                return s2mV1.Translate(s);
            }
        }
    }
}
