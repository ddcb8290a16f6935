/*
 * Parses label text with its own GOLD grammar table, using the same pre-tokenizer wrapping as the
 * device parser. Its read hook rewrites only IntLiteral2 tokens: each is passed to SeparateToken3
 * with the RQ, COLON and DOT symbols and withheld by returning null. All other tokens pass through
 * unchanged.
 */
namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Parser.GXW3Label
{
    using com.calitha.goldparser;
    using Mileria.GXW3.Domain;
    using Mileria.GXW3.Domain.Managed.Lang;
    using Mileria.GXW3.Utility.Managed.Parser.GoldParserLibrary;
    using Mileria.GXW3.Standard.Managed.Globalization;
    using Mileria.GXW3.Utility.Managed.Parser.GoldParserLibrary.Parser;
    using Mileria.GXW3.Utility.Managed.Parser.GoldParserLibrary.Tokenizer;
    using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Parser.Library;

    internal class Parser: ExtendDFA_SecondaryParser
    {
        public Parser()
        {
            this.Init(StaticReader<GXW3STLabel_StaticReader>.Reader);
        }

        /// <summary>
        /// pre_tokenizer is declared below but assigned here, before base.Init receives it as the
        /// tokenizer.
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
            int Id = token.Symbol.Id;
            switch(Id)
            {
                case (int)SymbolConstants.SYMBOL_IntLiteral2:
                    this.pre_tokenizer.SeparateToken3(token, 1, 1, (int)SymbolConstants.SYMBOL_RQ, (int)SymbolConstants.SYMBOL_COLON, (int)SymbolConstants.SYMBOL_DOT);
                    return null;
            }

            return token;
        }

        /// <summary>
        /// Names the path of the label grammar table read through StaticReader.
        /// </summary>
        public class GXW3STLabel_StaticReader: ExtendDFA_StaticReader<GXW3STLabel_StaticReader>
        {
            protected override string Path
            {
                get { return "Parser.Grammar.GXW3_Label.cgt"; }
            }
        }
    }
}
