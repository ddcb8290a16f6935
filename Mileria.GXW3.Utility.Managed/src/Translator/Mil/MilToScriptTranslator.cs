/*
 * Produces the versioned screening string for a MIL sequence by delegating to
 * MilToIdStringTranslator and prefixing the result with "V1:". The inner translator is created
 * lazily from the context on first use and then reused.
 */
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Utility.Managed.Translator.Lang;

namespace Mileria.GXW3.Utility.Managed.Translator.Mil
{
    /// <summary>
    /// MIL をスクリーニング文字列に変換するクラス
    /// </summary>
    public class MilToScriptTranslator
    {
        /// <summary>
        /// ScriptToMilTranslator checks for PrefixVersion1 and strips it before parsing, so this
        /// text and that check must stay in step.
        /// </summary>
        public const string PrefixVersion1 = "V1:";
        public const string PrefixVersion2 = "V2:";
        MilToIdStringTranslator _m2sV1;

        /// <summary>
        /// 翻訳コンテキスト
        /// </summary>
        TranslatorContext Context { get; set; }

        /// <summary>
        /// MilToIdStringTranslator
        /// </summary>
        MilToIdStringTranslator m2sV1
        {
            // The translator is created on first access, after the constructor has set the
            // context; later calls share the same instance.
            get
            {
                if (_m2sV1 == null) _m2sV1 = new MilToIdStringTranslator(Context);
                return _m2sV1;
            }
        }

        public string CurrentVersionPrefix = PrefixVersion2;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="context">翻訳コンテキスト</param>
        public MilToScriptTranslator(TranslatorContext context)
        {
            Context = context;
        }

        /// <summary>
        /// 変換を実行する
        /// </summary>
        /// <param name="mil">MIL</param>
        /// <returns>スクリーニング文字列</returns>
        public string Translate(MilSequence mil)
        {
            // スクリーニング文字列の生成
            string id = m2sV1.Translate(mil);

            // バージョン情報付与
            return PrefixVersion1 + id;
        }
    }
}
