/*
 * Parses ST source from a start symbol chosen by each entry point; Parse(source, id) feeds that
 * symbol into a PreStringTokenizer before parsing. Much of the work is recovery in
 * ParseErrorEvent. On an unexpected token it skips it, swaps in a replacement, re-tokenizes it
 * through the device, label or literal sub-parser, or inserts a virtual CASE token chosen by a
 * LookAheadParser run on the remaining text. Errors go to a ParseError that wraps the ResultSet
 * given through Error, so Error must be set before any parse. With EnableDump, every token read is
 * kept for ReductionTree.
 */
using com.calitha.goldparser;
using Mileria.GXW3.Utility.Managed.Parser.GoldParserLibrary.Parser;
using Mileria.GXW3.Utility.Managed.Parser.GoldParserLibrary.TreeTranslator;
using Mileria.GXW3.Utility.Managed.Parser.GoldParserLibrary.Tools;
using Mileria.GXW3.Utility.Managed.Parser.GoldParserLibrary.Tokenizer;

using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Parser.Library;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Parser.GXW3Device;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Parser.GXW3Label;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Parser.GXW3Literal;

using System.Collections.Generic;
using System.IO;
using System.Text;

using Location = com.calitha.goldparser.Location;

namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Parser.GXW3ST
{
    using TokenList                 = List<TerminalToken>;
    
    internal class MainParser : ExtendDFA_Parser
    {
        protected CompileOption Option;

        #region GXW3ST_Parser
        /// <summary>
        /// Supplies the compiled ST grammar from the named path. The converters below pair it with
        /// each sub-grammar.
        /// </summary>
        private class GXW3ST_StaticReader : ExtendDFA_StaticReader<GXW3ST_StaticReader>
        {
            protected override string Path
            {
                get { return "Parser.Grammar.GXW3ST.cgt"; }
            }
        }

        public override void Parse(string source)
        {
            // Cleared on each run so that ReductionTree lists only the tokens of the latest parse.
            TokenList.Clear();

            base.Parse(source);
        }

        #endregion


        #region デバイス変換パーサー
        /// <summary>
        /// The parser and all three converters share this tokenizer, so tokens they insert enter
        /// the stream being parsed.
        /// </summary>
        PreStringTokenizer          tokenizer;
        
        private GXW3Device.Parser   deviceParser;
        private GXW3Label.Parser    labelParser;
        private GXW3Literal.Parser  literalParser;

        private class DeviceConverter : TokenConverterEx<TokenConverter<GXW3Device.Parser.GXW3STDevice_StaticReader, GXW3ST_StaticReader>>
        {
        }

        private class LabelConverter : TokenConverterEx<TokenConverter<GXW3Label.Parser.GXW3STLabel_StaticReader, GXW3ST_StaticReader>>
        {
        }

        private class LiteralConverter : TokenConverterEx<TokenConverter<GXW3Literal.Parser.GXW3Literal_StaticReader, GXW3ST_StaticReader>>
        {
        }


        DeviceConverter             deviceConverter;
        LabelConverter              labelConverter;
        LiteralConverter            literalConverter;


        #endregion

        #region LookAheadParser

        /// <summary>
        /// Created on first need in FindTokenToInsert. Building it in the constructor would
        /// recurse, because LookAheadParser is itself a MainParser.
        /// </summary>
        LookAheadParser             lookAheadParser;

        #endregion

        ResultSet                   _ErrorSet;
        ParseError                  _Error;

        /// <summary>
        /// Each assignment builds a new ParseError over the set. The error handlers report through
        /// that ParseError, so they find it null if Error was never set.
        /// </summary>
        public ResultSet Error
        {
            get { return _ErrorSet; }
            set
            {
                _ErrorSet = value;
                _Error = new ParseError(_ErrorSet);
            }
        }

        /// <summary>
        /// TokenList and DeviceCache are created before Init runs. Option is stored before Init
        /// because the Init override reads Option.EnableDump.
        /// </summary>
        public MainParser(CompileOption Option)
        {
            TokenList = new TokenList();
            DeviceCache = new Dictionary<string, Queue<TerminalToken>>();

            this.Option = Option;
            CGTReader reader = StaticReader<GXW3ST_StaticReader>.Reader;
            Init(reader);
        }

        TokenList                   TokenList;
        /// <summary>
        /// Maps device text to the tokens the device parser produced for it. It is filled and read
        /// only when EnableParserDeviceCache is on.
        /// </summary>
        Dictionary<string, Queue<TerminalToken>>   DeviceCache;

        protected override void Init(CGTReader reader, IStringTokenizer tokenizer)
        {
            // The wrapper receives the grammar symbols so that it can set the start token and
            // accept inserted tokens.
            this.tokenizer = new PreStringTokenizer(tokenizer, reader.Symbols);
            if (Option.EnableDump)
            {
                this.tokenizer.OnTokenRead = this.TokenReadHandler;
            }
            base.Init(reader, this.tokenizer);
            if (Option.EnableDump)
            {
                // In dump mode the parser also keeps its tokens, in addition to TokenList.
                parser.StoreTokens = LALRParser.StoreTokensMode.Always;
            }

            parser.OnTokenError += this.TokenErrorEvent;
            parser.OnParseError += this.ParseErrorEvent;

			parser.OnCommentRead += this.CommentRead;

            // These secondary parsers split device, label or time-literal text into tokens of
            // their own grammars. Each converter is given the shared tokenizer.
            deviceParser = new GXW3Device.Parser(Option);
            labelParser = new GXW3Label.Parser();
            literalParser = new GXW3Literal.Parser();

            deviceConverter = new DeviceConverter() {
                tokenizer = this.tokenizer
            };

            labelConverter = new LabelConverter()
            {
                tokenizer = this.tokenizer
            };

            literalConverter = new LiteralConverter()
            {
                tokenizer = this.tokenizer
            };
        }

        /// <summary>
        /// プログラム
        /// </summary>
        /// <param name="source"></param>
        public void ParseProgram(string source)
        {
            Parse(source, SymbolConstants.SYMBOL_ParseProgram);
        }
        /// <summary>
        /// 関数
        /// </summary>
        /// <param name="source"></param>
        public void ParseFunction(string source)
        {
            Parse(source, SymbolConstants.SYMBOL_ParseFunction);
        }
        /// <summary>
        /// 関数ブロック
        /// </summary>
        /// <param name="source"></param>
        public void ParseFunctionBlock(string source)
        {
            Parse(source, SymbolConstants.SYMBOL_ParseFunctionBlock);
        }
        /// <summary>
        /// 変数定義
        /// </summary>
        /// <param name="source"></param>
        public void ParseVariable(string source)
        {
            Parse(source, SymbolConstants.SYMBOL_ParseVariable);
        }
        /// <summary>
        /// 非同期遷移条件
        /// </summary>
        /// <param name="source"></param>
        public void ParseSfcTransition(string source)
        {
            Parse(source, SymbolConstants.SYMBOL_ParseSfcTransition);
        }

        /// <summary>
        /// The start symbol is looked up in the grammar and set as the start token, which selects
        /// the top-level rule the source is parsed as.
        /// </summary>
        public void Parse(string source, SymbolConstants id)
        {
            tokenizer.SetStartToken(parser.Symbols.Get((int)id) as SymbolTerminal);
            Parse(source);
        }

		private void CommentRead(LALRParser parser, CommentReadEventArgs args)
		{
		}

        /// <summary>
        /// Runs only when EnableDump has hooked this handler. It records the token and returns it
        /// unchanged.
        /// </summary>
        private TerminalToken TokenReadHandler(ExtendStringTokenizer tokenizer, TerminalToken token)
        {
            TokenList.Add(token);

            return token;
        }

        private void TokenErrorEvent(LALRParser parser, TokenErrorEventArgs args)
        {
            string message = "Token error with input: '" + args.Token.ToString() + "'";

            _Error.ErrorToken(message, args.Token);

            // Continuing lets one parse collect several token errors instead of stopping at the
            // first one.
            args.Continue = true;
        }

        private void ParseErrorEvent(LALRParser parser, ParseErrorEventArgs args)
        {
            // Each case below settles the token by skipping or replacing it. A case that leaves
            // Continue unchanged falls through to the insertion attempt after the switch.
            string message = "Parse error caused by token: '" + args.UnexpectedToken.ToString() + "'";

            SymbolConstants token = (SymbolConstants)args.UnexpectedToken.Symbol.Id;
            switch (token)
            {
                case SymbolConstants.SYMBOL_UserWhitespace:         // User_White_Space(  バグ対策
                    args.Continue = ContinueMode.Skip;
                    break;
                case SymbolConstants.SYMBOL_Comment1:
                case SymbolConstants.SYMBOL_Comment2:
                case SymbolConstants.SYMBOL_CommentLine:            // Comment(
                    {
                        // Each comment symbol is replaced by a single token of the Comment symbol,
                        // with the same text and location.
                        SymbolTerminal SYMBOL_Comment = parser.Symbols.Get((int)SymbolConstants.SYMBOL_Comment) as SymbolTerminal;
                        args.NextToken = new TerminalToken(SYMBOL_Comment, args.UnexpectedToken.Text, args.UnexpectedToken.Location);
                        args.Continue = ContinueMode.Skip;
                    }
                    break;
                case SymbolConstants.SYMBOL_OpenComment1:
                case SymbolConstants.SYMBOL_OpenComment2:
                    // Unterminated comments and strings are reported and then skipped, so the rest
                    // of the source still parses.
                    _Error.ErrorOpenCommant(null, args.UnexpectedToken);
                    args.Continue = ContinueMode.Skip;
                    break;
                case SymbolConstants.SYMBOL_OpenStringLiteral:
                    _Error.ErrorStringLiteralFormat(null, args.UnexpectedToken);
                    args.Continue = ContinueMode.Skip;
                    break;
                case SymbolConstants.SYMBOL_IdentifierDevice:
                case SymbolConstants.SYMBOL_IdentifierIntDevice:
                case SymbolConstants.SYMBOL_IdentifierRealDevice:
                    // Device-like text is tried first as a device and then as a label. If both
                    // fail, Continue is left as it was and the error is handled after the switch.
                    if (ParseDevice(args.UnexpectedToken))
                    {
                        args.Continue = ContinueMode.Skip;
                    }
                    else if (ParseLabel(args.UnexpectedToken))
                    {
                        args.Continue = ContinueMode.Skip;
                    }
                    break;
                case SymbolConstants.SYMBOL_TimeLiteral:
                    if (ParseLiteral(args.UnexpectedToken))
                    {
                        args.Continue = ContinueMode.Skip;
                    }
                    break;
                case SymbolConstants.SYMBOL_TO:
                case SymbolConstants.SYMBOL_TOD:
                    {
                        // TO and TOD are pushed back as plain Identifier tokens with the same text
                        // and location.
                        SymbolTerminal SYMBOL_KW_Identifier = parser.Symbols.Get((int)SymbolConstants.SYMBOL_Identifier) as SymbolTerminal;
                        TerminalToken t = new TerminalToken(SYMBOL_KW_Identifier, args.UnexpectedToken.Text, args.UnexpectedToken.Location);
                        tokenizer.InsertToken(t);
                        args.Continue = ContinueMode.Skip;
                    }
                    break;

            }

            // Reached when Continue is still Stop, either because no case matched or because its
            // conversion failed. If a virtual CASE token can be inserted, it becomes the next
            // token. Otherwise a syntax error carrying the message is recorded.
            if (args.Continue == ContinueMode.Stop)
            {
                var InsertToken = FindTokenToInsert(args.UnexpectedToken, args.ExpectedTokens);
                if (InsertToken != null)
                {
                    args.Continue = ContinueMode.Insert;
                    args.NextToken = InsertToken;
                }
                else
                {
                    _Error.ErrorSyntax(message, args.UnexpectedToken);
                }
            }
        }

        /// <summary>
        /// Returns null unless the parser expects a virtual CASE terminal. The look-ahead parse
        /// runs on the input from the unexpected token to the end. A CASE list head selects
        /// CaseListVirtual, and anything else selects CaseStatmentVirtual. The chosen symbol is
        /// inserted with empty text at the unexpected token's location, but only if it is also
        /// among the expected tokens.
        /// </summary>
        TerminalToken FindTokenToInsert(TerminalToken unexpectedToken, SymbolCollection expectedTokens)
        {
            TerminalToken result = null;

            if (HasCaseVirtualTerminal(expectedTokens))
            {
                // 先頭トークンを調べる
                int p = unexpectedToken.Location.Position;
                string input = tokenizer.GetInput().Substring(p);

                if (lookAheadParser == null)
                {
                    lookAheadParser = new LookAheadParser(Option);
                }
                SymbolConstants id = lookAheadParser.IsHeadTokenCaseList(input) ? SymbolConstants.SYMBOL_CaseListVirtual : SymbolConstants.SYMBOL_CaseStatmentVirtual;

                bool findToken = false;
                foreach (Symbol symbol in expectedTokens)
                {
                    if (symbol.Id == (int)id)
                    {
                        findToken = true;
                        break;
                    }
                }
                if (findToken)
                {
                    result = new TerminalToken(parser.Symbols.Get((int)id) as SymbolTerminal, "", unexpectedToken.Location);
                }
            }
            return result;
        }

        bool HasCaseVirtualTerminal(SymbolCollection expectedTokens)
        {
            bool result = false;
            foreach (Symbol symbol in expectedTokens)
            {
                if (symbol.Id == (int)SymbolConstants.SYMBOL_CaseStatmentVirtual || symbol.Id == (int)SymbolConstants.SYMBOL_CaseListVirtual)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns false when the device parser yields no tokens, which lets the caller try a label
        /// instead. When caching is on, a fresh conversion is stored as a separate copy of the
        /// queue, and a cache hit skips the device parser. After the tokens are converted, an empty
        /// EndOfDeviceSpec token is inserted where the device text ends.
        /// </summary>
        bool ParseDevice(TerminalToken token)
        {
            Queue<TerminalToken> tokenQueue = null;

            if (!Option.EnableParserDeviceCache || !DeviceCache.TryGetValue(token.Text, out tokenQueue))
            {
                tokenQueue = deviceParser.ConvertToken(token.Text);
                if (tokenQueue.Count == 0)
                {
                    return false;
                }

                if (Option.EnableParserDeviceCache)
                {
                    DeviceCache.Add(token.Text, new Queue<TerminalToken>(tokenQueue));
                }
            }
            deviceConverter.ConvertToken(token.Location, tokenQueue);

            SymbolTerminal SYMBOL_KW_LPAR = parser.Symbols.Get((int)SymbolConstants.SYMBOL_EndOfDeviceSpec) as SymbolTerminal;
            // Places the inserted EndOfDeviceSpec right after the device text, on the same line. For
            // example, text of length 3 at column 10 gives column 13.
            Location newLocation = new Location(token.Location.Position + token.Text.Length, token.Location.LineNr, token.Location.ColumnNr + token.Text.Length);

            TerminalToken t = new TerminalToken(SYMBOL_KW_LPAR, "", newLocation);
            tokenizer.InsertToken(t);
            return true;
        }

        /// <summary>
        /// Label tokens go through the label converter. If there are none, IdentifierDevice text is
        /// reinserted as an Identifier and counts as handled. The integer and real device symbols
        /// return false.
        /// </summary>
        bool ParseLabel(TerminalToken token)
        {
            Queue<TerminalToken> tokenQueue = labelParser.ConvertToken(token.Text);
            if (tokenQueue.Count > 0)
            {
                labelConverter.ConvertToken(token.Location, tokenQueue);
                return true;
            }

            if (token.Symbol.Id == (int)SymbolConstants.SYMBOL_IdentifierDevice)
            {
                TerminalToken t = new TerminalToken(parser.Symbols.Get((int)SymbolConstants.SYMBOL_Identifier) as SymbolTerminal, token.Text, token.Location);
                tokenizer.InsertToken(t);

                return true;
            }
            return false;
        }

        /// <summary>
        /// Succeeds only when the literal parser yields at least one token.
        /// </summary>
        bool ParseLiteral(TerminalToken token)
        {
            Queue<TerminalToken> tokenQueue = literalParser.ConvertToken(token.Text);
            if (tokenQueue.Count > 0)
            {
                literalConverter.ConvertToken(token.Location, tokenQueue);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Each recorded token gives one line of location, symbol name and text, and the base parse
        /// tree follows. TokenList stays empty unless EnableDump is on.
        /// </summary>
        public override string ReductionTree()
        {
            StringBuilder ST = new StringBuilder();
            foreach (TerminalToken terminalToken in TokenList)
            {
                ST.Append(terminalToken.Location.ToString());
                ST.Append(" ");
                ST.Append(terminalToken.Symbol.Name);
                ST.Append(" : ");
                ST.AppendLine(terminalToken.ToString());
            }

            ST.Append(base.ReductionTree());

            return ST.ToString();
        }
    }
}
