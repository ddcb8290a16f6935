using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Text.Parsing;
using ActiproSoftware.Text.Parsing.LLParser;
using ActiproSoftware.Text.Parsing.LLParser.Implementation;
using System.Linq;

namespace Mileria.TextEditCtrl.STLanguage.Parser
{
    /// <summary>
    /// Represents an LL(1) parser for the ST language.
    /// </summary>
    public class STParser : LLParserBase
    {
        private STDynamicSyntaxLanguage Language;
        public STParser(STDynamicSyntaxLanguage language)
            : this(STGrammar.GetInstance(), language)
        {
        }

        /// <summary>
        /// Initializes a new instance of the STParser class.
        /// </summary>
        /// <param name="grammar">The grammar for this parser.</param>
        public STParser(Grammar grammar, STDynamicSyntaxLanguage language)
            : base(grammar)
        {
            Language = language;
        }

        #region Methods

        /// <summary>
        /// Parses the specified request.
        /// </summary>
        /// <param name="request">An object implementing the IParseRequest interface.</param>
        /// <returns>An object that implements the IParseData interface.</returns>
        public override IParseData Parse(IParseRequest request)
        {
            // Cleared at the start of every parse so a cancel flag left over from an earlier run
            // does not stop this one.
            TextEditParserService.SemanticParseCanceled = false;
            DocumentEx doc = request.Target as DocumentEx;
            if (doc != null)
            {
                // The lock on the document's lock object keeps this check-and-swap atomic against
                // other threads that touch the indexing flags.
                lock (doc.lock_obj)
                {
                    // The enabled state is handed over to the worker flag and indexing changes are
                    // switched off for the duration of the parse; if the flag is already off, the
                    // worker flag keeps whatever value it had before.
                    if (doc.IndexingDataChangeEnabled)
                    {
                        doc.WorkerIndexingDataChangeEnabled = doc.IndexingDataChangeEnabled;
                        doc.IndexingDataChangeEnabled = false;
                    }
                }
            }
            IParseData parseData = null;
            try
            {
                // Any exception thrown by the grammar or the token reader is swallowed, and the
                // request then yields null parse data instead of an error.
                parseData = base.Parse(request);
            }
            catch
            {
                return null;
            }
            return parseData;
        }

        /// <summary>
        /// Creates a token reader to use when parsing code for a specific language.
        /// </summary>
        /// <param name="reader">A snapshot reader to read tokens from.</param>
        /// <returns>An object implementing the ITokenReader interface.</returns>
        public override ITokenReader CreateTokenReader(ITextBufferReader reader)
        {
            // Create our custom token reader.  It uses the language data's lexer for
            // the underlying tokenization of the source language.
            return new STPaserTokenReader(reader, new STLexer(Language, new STClassificationTypeProvider()));
        }

        #endregion

        #region CreateParseData

        /// <summary>
        /// Creates a new IParseData instance.
        /// </summary>
        /// <param name="request">The request being fulfilled.</param>
        /// <param name="state">The parser state from the parse operation.</param>
        /// <returns>An object implementing the IParseData interface.</returns>
        protected override IParseData CreateParseData(IParseRequest request, IParserState state)
        {
            // Just return a special parse data that holds the parser state
            STParseData parseData = new STParseData(state);
            // The base call fills in the standard parse-data members, such as the AST and errors,
            // from the state; skipping it would leave STParseData carrying only the raw state.
            base.InitializeParseData(parseData , state);
            return parseData;
        }

        #endregion

        #region CreateParserState

        /// <summary>
        /// Creates a new IParserState instance.
        /// </summary>
        /// <param name="tokenReader">An object implementing the ITokenReader that is tokenizing the source.</param>
        /// <param name="astNodeBuilder">An object implementing the IAstNodeBuilder interface.</param>
        /// <param name="snapshot">The text snapshot being parsed.</param>
        /// <returns>An object implementing the IParserState interface.</returns>
        protected override IParserState CreateParserState(ITokenReader tokenReader, IAstNodeBuilder astNodeBuilder, ITextSnapshot snapshot)
        {
            // Use a special parser state to hold our document and current language data
            STParserState parserState = new STParserState(this, tokenReader, astNodeBuilder, snapshot);
            return parserState;
        }

        /// <summary>
        /// Initializes the parser state.
        /// </summary>
        /// <param name="state">The parser state.</param>
        /// <param name="request">The request being fulfilled.</param>
        protected override void InitializeParserState(IParserState state, IParseRequest request)
        {
            // This is a direct cast with no null check, so the state must come from
            // CreateParserState and the request target must be a DocumentEx; otherwise the next
            // lines throw.
            STParserState parserState = state as STParserState;

            // Parser state contains the parsing document (the one with the Language property)
            parserState.Document = request.Target as DocumentEx;

            // It also can hold the language data directly (added as a performance enhancement)
            parserState.Language = parserState.Document.Language as STDynamicSyntaxLanguage;
        }

        #endregion
    }
}
