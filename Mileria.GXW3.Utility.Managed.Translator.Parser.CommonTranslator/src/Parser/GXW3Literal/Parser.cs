/*
 * Parses literal text with its own GOLD grammar table. It wraps the tokenizer in a
 * PreStringTokenizer like the other parsers, but its read hook returns every token unchanged.
 * Tokens therefore reach the parser exactly as the wrapped tokenizer produced them.
 */
namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Parser.GXW3Literal
{
    using com.calitha.goldparser;

    using Mileria.GXW3.Domain;
    using Mileria.GXW3.Domain.Managed.Lang;
    using Mileria.GXW3.Standard.Managed.Globalization;
    using Mileria.GXW3.Utility.Managed.Parser.GoldParserLibrary;
    using Mileria.GXW3.Utility.Managed.Parser.GoldParserLibrary.Parser;
    using Mileria.GXW3.Utility.Managed.Parser.GoldParserLibrary.Tokenizer;
    using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Parser.Library;

    internal class Parser: ExtendDFA_SecondaryParser
    {
        public Parser()
        {
            this.Init(StaticReader<GXW3Literal_StaticReader>.Reader);
        }

        /// <summary>
        /// Sets the hook before handing the wrapper to base.Init, as the device and label parsers
        /// do; TokenReadHandler is where token rewriting for literals would go.
        /// </summary>
        protected override void Init(CGTReader reader, IStringTokenizer tokenizer)
        {
            pre_tokenizer = new PreStringTokenizer(tokenizer, reader.Symbols);
            pre_tokenizer.OnTokenRead = TokenReadHandler;

            base.Init(reader, pre_tokenizer);
        }

        private PreStringTokenizer pre_tokenizer;
        private TerminalToken TokenReadHandler(ExtendStringTokenizer tokenizer, TerminalToken token)
        {
            return token;
        }

        /// <summary>
        /// Names the path of the literal grammar table read through StaticReader.
        /// </summary>
        public class GXW3Literal_StaticReader: ExtendDFA_StaticReader<GXW3Literal_StaticReader>
        {
            protected override string Path
            {
                get { return "Parser.Grammar.GXW3_Literal.cgt"; }
            }
        }
    }
}
