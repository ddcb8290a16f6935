// Stands in for Actipro SyntaxEditor's LL parser framework (ActiproSoftware.Text.Parsing.LLParser): a
// grammar of terminals and non-terminals whose productions are EBNF terms (sequence '+', alternation
// '|', Optional, ZeroOrMore, OneOrMore) with initialize / success / error / complete callbacks and
// can-match callbacks, and a recursive-descent parser that runs it over a token reader with lookahead.
// An alternative or repetition is entered when its first token can match (its FIRST set, or its
// can-match callback). A term that fails calls its error callback: Ignore takes it as matched, any
// other result (or none) fails the enclosing terms up to one whose error callback ignores it. A
// terminal's error callback of its own is not called where the grammar gives the terminal another.
using System;
using System.Collections.Generic;
using System.Linq;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Text.Lexing.Implementation;
using ActiproSoftware.Text.Parsing.Implementation;
using ActiproSoftware.Text.Parsing.LLParser.Implementation;

namespace ActiproSoftware.Text.Parsing
{
    /// <summary>Tokens for a parser: the last one read and those ahead (lookahead 1 is the next one).</summary>
    public interface ITokenReader
    {
        IToken Token { get; }
        IToken LookAheadToken { get; }
        IToken GetLookAheadToken(int count);
        IToken Advance();
        bool IsAtEnd { get; }
        string GetTokenText(IToken token);
        TextPosition OffsetToPosition(int offset);
    }

    public interface IAstNodeBuilder { string Key { get; } }

    public interface IAstNode { string Value { get; } }
}

namespace ActiproSoftware.Text.Parsing.Implementation
{
    /// <summary>Reads tokens one at a time from GetNextToken and keeps those looked ahead.
    /// Past the end it answers a token with id -1.</summary>
    public abstract class TokenReaderBase : ITokenReader
    {
        private readonly List<IToken> ahead = new List<IToken>();
        private readonly string text;
        private readonly PositionIndex positions;
        protected TokenReaderBase(ITextBufferReader reader)
        {
            BufferReader = reader;
            text = reader.GetSubstring(0, reader.Length);
            positions = new PositionIndex(text);
        }
        protected ITextBufferReader BufferReader { get; }
        protected abstract IToken GetNextToken();
        public IToken Token { get; private set; }
        public IToken LookAheadToken => GetLookAheadToken(1);
        public IToken GetLookAheadToken(int count)
        {
            while (ahead.Count < count)
            {
                var t = ahead.Count > 0 && ahead[ahead.Count - 1].Id == -1 ? null : GetNextToken();
                if (t == null)
                {
                    int end = text.Length;
                    t = new SimpleToken(end, 0, -1, "EndOfDocument", null) { StartPosition = OffsetToPosition(end), EndPosition = OffsetToPosition(end) };
                }
                ahead.Add(t);
            }
            return ahead[count - 1];
        }
        public IToken Advance()
        {
            var t = GetLookAheadToken(1);
            if (t.Id == -1) return null;
            ahead.RemoveAt(0);
            Token = t;
            return t;
        }
        public bool IsAtEnd => GetLookAheadToken(1).Id == -1;
        public string GetTokenText(IToken token) => token == null ? "" : text.Substring(Math.Min(token.StartOffset, text.Length), Math.Max(0, Math.Min(token.Length, text.Length - token.StartOffset)));
        public TextPosition OffsetToPosition(int offset) => positions.At(offset);

        private class PositionIndex
        {
            private readonly List<int> starts = new List<int> { 0 };
            public PositionIndex(string text)
            {
                for (int i = 0; i < text.Length; i++)
                {
                    if (text[i] == '\r' && i + 1 < text.Length && text[i + 1] == '\n') { i++; starts.Add(i + 1); }
                    else if (text[i] == '\n' || text[i] == '\r') starts.Add(i + 1);
                }
            }
            public TextPosition At(int offset)
            {
                int line = starts.BinarySearch(offset);
                if (line < 0) line = ~line - 1;
                return new TextPosition(line, offset - starts[line]);
            }
        }
    }

    /// <summary>Parse data with the errors found and the snapshot parsed.</summary>
    public class ParseData : IParseData, IParseErrorProvider
    {
        public ITextSnapshot Snapshot { get; set; }
        public IEnumerable<IParseError> Errors { get; set; } = new List<IParseError>();
        public IAstNode Ast { get; set; }
    }
}

namespace ActiproSoftware.Text.Parsing.LLParser
{
    public interface IParserErrorResult { }

    public static class ParserErrorResults
    {
        private class Result : IParserErrorResult { public Result(string key) { Key = key; } public string Key { get; } public override string ToString() => Key; }
        /// <summary>The term fails; the failure goes on to the enclosing terms.</summary>
        public static readonly IParserErrorResult Default = new Result("Default");
        /// <summary>The term is taken as matched and parsing goes on after it.</summary>
        public static readonly IParserErrorResult Ignore = new Result("Ignore");
        public static readonly IParserErrorResult Continue = Ignore;
    }

    public delegate void ParserCallback(IParserState state);
    public delegate IParserErrorResult ParserErrorCallback(IParserState state);
    public delegate bool ParserCanMatchCallback(IParserState state);

    public interface IParserState
    {
        ILLParser Parser { get; }
        ITokenReader TokenReader { get; }
        ITextSnapshot Snapshot { get; }
        IAstNodeBuilder AstNodeBuilder { get; }
        IList<IParseError> Errors { get; }
        object CustomData { get; set; }
        void ReportError(IParseError parseError);
        void ReportError(ParseErrorLevel level, string description);
    }

    public interface ILLParser : IParser
    {
        Grammar Grammar { get; }
    }
}

namespace ActiproSoftware.Text.Parsing.LLParser.Implementation
{
    using ActiproSoftware.Text.Parsing.LLParser;

    /// <summary>An EBNF term; the operators build sequences and alternations.</summary>
    public abstract class Term
    {
        internal abstract bool Match(IParserState state);
        internal abstract bool CanMatch(IParserState state, HashSet<object> visiting);
        internal abstract bool IsNullable(HashSet<object> visiting);

        public static Term operator +(Term a, Term b) => new SequenceTerm(Flatten<SequenceTerm>(a, b, s => s.Items));
        public static Term operator |(Term a, Term b) => new AlternationTerm(Flatten<AlternationTerm>(a, b, s => s.Items));
        public static Production operator >(Term a, IAstNodeBuilder builder) => new Production(a) { AstNodeBuilder = builder };
        public static Production operator <(Term a, IAstNodeBuilder builder) => new Production(a) { AstNodeBuilder = builder };

        private static List<Term> Flatten<T>(Term a, Term b, Func<T, List<Term>> items) where T : Term
        {
            var list = new List<Term>();
            foreach (var t in new[] { a, b }) { if (t is T && !(t is CallbackTerm)) list.AddRange(items((T)t)); else list.Add(t); }
            return list;
        }

        public Term ToTerm() => this;
        public Production ToProduction() => new Production(this);
        public Term Optional() => new RepeatTerm(this, 0, 1);
        public Term ZeroOrMore() => new RepeatTerm(this, 0, int.MaxValue);
        public Term OneOrMore() => new RepeatTerm(this, 1, int.MaxValue);
        private CallbackTerm Callbacks => this as CallbackTerm ?? new CallbackTerm(this);
        public Term OnInitialize(ParserCallback callback) { var t = Callbacks; t.Initialize = callback; return t; }
        public Term OnSuccess(ParserCallback callback) { var t = Callbacks; t.Success = callback; return t; }
        public Term OnComplete(ParserCallback callback) { var t = Callbacks; t.Complete = callback; return t; }
        public Term OnError(ParserErrorCallback callback) { var t = Callbacks; t.Error = callback; return t; }

        public bool CanMatch(IParserState state) => CanMatch(state, new HashSet<object>());

        /// <summary>Runs an error callback: true when it asks to go on as if matched.</summary>
        internal static bool Recover(ParserErrorCallback callback, IParserState state)
            => callback != null && callback(state) == ParserErrorResults.Ignore;
    }

    internal class SequenceTerm : Term
    {
        public SequenceTerm(List<Term> items) { Items = items; }
        public List<Term> Items { get; }
        internal override bool Match(IParserState state) { foreach (var t in Items) if (!t.Match(state)) return false; return true; }
        internal override bool CanMatch(IParserState state, HashSet<object> visiting)
        {
            foreach (var t in Items) { if (t.CanMatch(state, visiting)) return true; if (!t.IsNullable(new HashSet<object>())) return false; }
            return false;
        }
        internal override bool IsNullable(HashSet<object> visiting) => Items.All(t => t.IsNullable(visiting));
    }

    internal class AlternationTerm : Term
    {
        public AlternationTerm(List<Term> items) { Items = items; }
        public List<Term> Items { get; }
        internal override bool Match(IParserState state)
        {
            foreach (var t in Items) if (t.CanMatch(state)) return t.Match(state);
            var nullable = Items.FirstOrDefault(t => t.IsNullable(new HashSet<object>()));
            if (nullable != null) return nullable.Match(state);
            state.ReportError(ParseErrorLevel.Error, "Unexpected token");
            return false;
        }
        internal override bool CanMatch(IParserState state, HashSet<object> visiting) => Items.Any(t => t.CanMatch(state, visiting));
        internal override bool IsNullable(HashSet<object> visiting) => Items.Any(t => t.IsNullable(visiting));
    }

    internal class RepeatTerm : Term
    {
        private readonly Term inner;
        private readonly int min, max;
        public RepeatTerm(Term inner, int min, int max) { this.inner = inner; this.min = min; this.max = max; }
        internal override bool Match(IParserState state)
        {
            for (int n = 0; n < max; n++)
            {
                if (n >= min && !inner.CanMatch(state)) break;
                var before = state.TokenReader.LookAheadToken;
                if (!inner.Match(state)) return false;
                if (n >= min && before == state.TokenReader.LookAheadToken) break;
            }
            return true;
        }
        internal override bool CanMatch(IParserState state, HashSet<object> visiting) => inner.CanMatch(state, visiting);
        internal override bool IsNullable(HashSet<object> visiting) => min == 0 || inner.IsNullable(visiting);
    }

    /// <summary>A term with its own callbacks (OnInitialize, OnSuccess, OnError, OnComplete).</summary>
    internal class CallbackTerm : Term
    {
        private readonly Term inner;
        public CallbackTerm(Term inner) { this.inner = inner; }
        public ParserCallback Initialize, Success, Complete;
        public ParserErrorCallback Error;
        internal override bool Match(IParserState state)
        {
            Initialize?.Invoke(state);
            // A terminal given its own error callback here reports through that callback alone.
            var terminal = inner as Terminal;
            bool ok = terminal != null && Error != null ? terminal.MatchWithoutErrorCallback(state) : inner.Match(state);
            if (ok) Success?.Invoke(state); else ok = Recover(Error, state);
            Complete?.Invoke(state);
            return ok;
        }
        internal override bool CanMatch(IParserState state, HashSet<object> visiting) => inner.CanMatch(state, visiting);
        internal override bool IsNullable(HashSet<object> visiting) => inner.IsNullable(visiting);
    }

    public class Terminal : Term
    {
        public Terminal(int id, string key) { Id = id; Key = key; }
        public int Id { get; }
        public string Key { get; }
        public ParserCallback SuccessCallback { get; set; }
        public ParserErrorCallback ErrorCallback { get; set; }
        internal override bool Match(IParserState state)
        {
            if (state.TokenReader.LookAheadToken.Id == Id)
            {
                state.TokenReader.Advance();
                SuccessCallback?.Invoke(state);
                return true;
            }
            if (ErrorCallback == null) { state.ReportError(ParseErrorLevel.Error, "Expected " + Key); return false; }
            return Recover(ErrorCallback, state);
        }
        internal bool MatchWithoutErrorCallback(IParserState state)
        {
            if (state.TokenReader.LookAheadToken.Id != Id) return false;
            state.TokenReader.Advance();
            SuccessCallback?.Invoke(state);
            return true;
        }
        internal override bool CanMatch(IParserState state, HashSet<object> visiting) => state.TokenReader.LookAheadToken.Id == Id;
        internal override bool IsNullable(HashSet<object> visiting) => false;
        public override string ToString() => Key;
    }

    public class Production
    {
        public Production(Term term) { Term = term; }
        public Term Term { get; }
        public IAstNodeBuilder AstNodeBuilder { get; set; }
        public ParserCallback InitializeCallback { get; set; }
        public ParserCallback SuccessCallback { get; set; }
        public ParserErrorCallback ErrorCallback { get; set; }
        public ParserCallback CompleteCallback { get; set; }
        public static implicit operator Production(Term term) => new Production(term);
        public static implicit operator Term(Production production) => new ProductionTerm(production);
        public static Production operator >(Production p, IAstNodeBuilder builder) { p.AstNodeBuilder = builder; return p; }
        public static Production operator <(Production p, IAstNodeBuilder builder) { p.AstNodeBuilder = builder; return p; }
        internal bool Match(IParserState state)
        {
            InitializeCallback?.Invoke(state);
            bool ok = Term.Match(state);
            if (ok) SuccessCallback?.Invoke(state); else ok = Term.Recover(ErrorCallback, state);
            CompleteCallback?.Invoke(state);
            return ok;
        }
    }

    internal class ProductionTerm : Term
    {
        private readonly Production production;
        public ProductionTerm(Production production) { this.production = production; }
        internal override bool Match(IParserState state) => production.Match(state);
        internal override bool CanMatch(IParserState state, HashSet<object> visiting) => production.Term.CanMatch(state, visiting);
        internal override bool IsNullable(HashSet<object> visiting) => production.Term.IsNullable(visiting);
    }

    public class NonTerminal : Term
    {
        public NonTerminal(string key) { Key = key; }
        public string Key { get; }
        public Production Production { get; set; }
        public ParserCanMatchCallback CanMatchCallback { get; set; }
        internal override bool Match(IParserState state)
        {
            if (Production == null) throw new InvalidOperationException("Non-terminal '" + Key + "' has no production.");
            return Production.Match(state);
        }
        internal override bool CanMatch(IParserState state, HashSet<object> visiting)
        {
            if (CanMatchCallback != null) return CanMatchCallback(state);
            if (Production == null || !visiting.Add(this)) return false;
            try { return Production.Term.CanMatch(state, visiting); } finally { visiting.Remove(this); }
        }
        internal override bool IsNullable(HashSet<object> visiting)
        {
            if (Production == null || !visiting.Add(this)) return false;
            try { return Production.Term.IsNullable(visiting); } finally { visiting.Remove(this); }
        }
        public override string ToString() => Key;
    }

    internal class AstNodeBuilder : IAstNodeBuilder
    {
        public AstNodeBuilder(string key) { Key = key; }
        public string Key { get; }
    }

    public class Grammar
    {
        public Grammar(string key) { Key = key; }
        public string Key { get; }
        public NonTerminal Root { get; set; }
        /// <summary>
        /// In this stub the builder returned here only keeps the value as its Key and never makes
        /// nodes. In Actipro, the tree constructors a grammar attaches produce AST nodes.
        /// </summary>
        protected IAstNodeBuilder Ast(string value) => new AstNodeBuilder(value);
        /// <summary>A can-match callback that accepts any token.</summary>
        protected static bool CanAlwaysMatch(IParserState state) => true;
    }

    public class ParserState : IParserState
    {
        private readonly List<IParseError> errors = new List<IParseError>();
        public ParserState(ILLParser parser, ITokenReader tokenReader, IAstNodeBuilder astNodeBuilder, ITextSnapshot snapshot)
        { Parser = parser; TokenReader = tokenReader; AstNodeBuilder = astNodeBuilder; Snapshot = snapshot; }
        public ILLParser Parser { get; }
        public ITokenReader TokenReader { get; }
        public ITextSnapshot Snapshot { get; }
        public IAstNodeBuilder AstNodeBuilder { get; }
        public IList<IParseError> Errors => errors;
        public object CustomData { get; set; }
        public virtual void ReportError(IParseError parseError) => errors.Add(parseError);
        /// <summary>An error at the next token (or at the end of the text).</summary>
        public void ReportError(ParseErrorLevel level, string description)
        {
            var t = TokenReader.LookAheadToken;
            ReportError(new ParseError(level, description, new TextPositionRange(TokenReader.OffsetToPosition(t.StartOffset), TokenReader.OffsetToPosition(t.EndOffset))));
        }
    }

    /// <summary>Parses a request's text with the grammar: tokens from CreateTokenReader, state from CreateParserState.</summary>
    public abstract class LLParserBase : ILLParser
    {
        protected LLParserBase(Grammar grammar) { Grammar = grammar; }
        public Grammar Grammar { get; }
        public abstract ITokenReader CreateTokenReader(ITextBufferReader reader);
        protected virtual IParserState CreateParserState(ITokenReader tokenReader, IAstNodeBuilder astNodeBuilder, ITextSnapshot snapshot)
            => new ParserState(this, tokenReader, astNodeBuilder, snapshot);
        protected virtual void InitializeParserState(IParserState state, IParseRequest request) { }
        protected virtual IParseData CreateParseData(IParseRequest request, IParserState state)
        {
            var data = new ParseData();
            InitializeParseData(data, state);
            return data;
        }
        protected void InitializeParseData(ParseData parseData, IParserState state)
        {
            parseData.Snapshot = state.Snapshot;
            parseData.Errors = state.Errors.ToList();
        }
        public virtual IParseData Parse(IParseRequest request)
        {
            var reader = request.TextBufferReader ?? request.Snapshot.GetMergedBufferReader();
            reader.Offset = 0;
            var state = CreateParserState(CreateTokenReader(reader), null, request.Snapshot);
            InitializeParserState(state, request);
            // In this stub the root production's result is dropped and no syntax tree is built.
            // The builders attached with > only hold a key, and the state is given a null builder,
            // so ParseData.Ast stays null. Actipro's LL parser, by contrast, builds an AST from
            // the grammar's tree constructors.
            Grammar.Root.Production.Match(state);
            return CreateParseData(request, state);
        }
    }
}
