// Stands in for Actipro SyntaxEditor (ActiproSoftware.Text.Lexing): tokens, lexical states and a
// dynamic (pattern-driven) lexer. Each lexical state holds pattern groups tried in order at each offset
// (explicit text or regular expressions with macros, look-behind and look-ahead), and child states
// entered by a scope's start pattern and left by its end pattern; text no group matches becomes the
// state's default token.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace ActiproSoftware.Text.Lexing
{
    public interface IToken
    {
        int Id { get; }
        string Key { get; }
        int StartOffset { get; }
        int EndOffset { get; }
        int Length { get; }
        TextRange TextRange { get; }
        TextPosition StartPosition { get; }
        TextPosition EndPosition { get; }
        TextPositionRange PositionRange { get; }
        int LexicalStateId { get; }
        bool Contains(int offset);
    }

    [Flags]
    public enum MergableLexerFlags { None = 0 }

    public interface ILexicalState
    {
        int Id { get; }
        string Key { get; }
    }

    public interface IMergableTokenLexerData
    {
        int TokenId { get; }
        string TokenKey { get; }
        IClassificationType ClassificationType { get; }
    }

    public interface IMergableToken : IToken
    {
        ILexicalState LexicalState { get; }
        MergableLexerFlags LexerFlags { get; }
        IClassificationType ClassificationType { get; }
        string AutoCaseCorrectText { get; }
    }

    public interface ITokenIdProvider
    {
        int MinId { get; }
        int MaxId { get; }
        bool ContainsId(int id);
        string GetKey(int id);
        string GetDescription(int id);
    }

    public interface ILexer
    {
        string Key { get; }
        /// <summary>All tokens of the text, in order, covering it without gaps.</summary>
        IList<IToken> Tokenize(string text);
        IList<IToken> Tokenize(ITextSnapshot snapshot);
    }

    public interface ILexicalStateTransition
    {
        ILexicalState LexicalState { get; }
    }

    public enum MatchType { NoMatch, ExactMatch, PartialMatch }
}

namespace ActiproSoftware.Text.Lexing.Implementation
{
    /// <summary>A token with a fixed id and key.</summary>
    public class SimpleToken : IToken
    {
        public SimpleToken(int startOffset, int length, int id, string key, ILexicalState state)
        { StartOffset = startOffset; Length = length; Id = id; Key = key; LexicalStateId = state?.Id ?? 0; }
        public int Id { get; }
        public string Key { get; }
        public int StartOffset { get; }
        public int EndOffset => StartOffset + Length;
        public int Length { get; }
        public TextRange TextRange => new TextRange(StartOffset, EndOffset);
        public TextPosition StartPosition { get; set; }
        public TextPosition EndPosition { get; set; }
        public TextPositionRange PositionRange => new TextPositionRange(StartPosition, EndPosition);
        public int LexicalStateId { get; }
        public bool Contains(int offset) => offset >= StartOffset && offset < EndOffset;
    }

    public class LexicalStateTokenData : IMergableTokenLexerData
    {
        /// <summary>For a token of an auto-correcting explicit pattern: the pattern's own spelling.</summary>
        internal string AutoCaseCorrectText { get; set; }
        public LexicalStateTokenData(ILexicalState lexicalState, int tokenId) : this(lexicalState, tokenId, null, null) { }
        public LexicalStateTokenData(ILexicalState lexicalState, int tokenId, string tokenKey, IClassificationType classificationType)
        { LexicalState = lexicalState; TokenId = tokenId; TokenKey = tokenKey; ClassificationType = classificationType; }
        public ILexicalState LexicalState { get; }
        public int TokenId { get; }
        public string TokenKey { get; }
        public IClassificationType ClassificationType { get; }
    }

    /// <summary>A token made by a mergable lexer: knows its lexer, lexical state and classification.</summary>
    public class MergableToken : IMergableToken
    {
        private readonly IMergableTokenLexerData lexerData;
        public MergableToken(int startOffset, int length, TextPosition startPosition, TextPosition endPosition, MergableLexerFlags lexerFlags, ILexicalState lexicalState, IMergableTokenLexerData lexerData)
        {
            StartOffset = startOffset; Length = length; StartPosition = startPosition; EndPosition = endPosition;
            LexerFlags = lexerFlags; LexicalState = lexicalState; this.lexerData = lexerData;
        }
        public object Lexer { get; internal set; }
        public virtual int Id => lexerData?.TokenId ?? 0;
        public virtual string Key => lexerData?.TokenKey;
        public virtual IClassificationType ClassificationType => lexerData?.ClassificationType;
        public virtual string AutoCaseCorrectText => (lexerData as LexicalStateTokenData)?.AutoCaseCorrectText;
        public int StartOffset { get; }
        public int EndOffset => StartOffset + Length;
        public int Length { get; }
        public TextRange TextRange => new TextRange(StartOffset, EndOffset);
        public TextPosition StartPosition { get; }
        public TextPosition EndPosition { get; }
        public TextPositionRange PositionRange => new TextPositionRange(StartPosition, EndPosition);
        public ILexicalState LexicalState { get; }
        public int LexicalStateId => LexicalState?.Id ?? 0;
        public MergableLexerFlags LexerFlags { get; }
        public bool Contains(int offset) => offset >= StartOffset && offset < EndOffset;
        public override string ToString() => Key + "[" + StartOffset + "," + EndOffset + ")";
    }

    public enum CaseSensitivity { Sensitive, Insensitive, AutoCorrect }
    public enum DynamicLexicalPatternType { Explicit, RegularExpression }

    public class DynamicLexicalMacro
    {
        public DynamicLexicalMacro(string key, string pattern) { Key = key; Pattern = pattern; }
        public string Key { get; }
        public string Pattern { get; }
    }

    public class DynamicLexicalPattern
    {
        public DynamicLexicalPattern(string pattern) { Pattern = pattern; }
        public string Pattern { get; }
    }

    public class DynamicLexicalPatternGroup
    {
        internal Regex Compiled;
        public DynamicLexicalPatternGroup(DynamicLexicalPatternType type, string key) : this(type, key, null) { }
        public DynamicLexicalPatternGroup(DynamicLexicalPatternType type, string key, IClassificationType classificationType)
        { Type = type; Key = key; TokenKey = key; ClassificationType = classificationType; CaseSensitivity = CaseSensitivity.Insensitive; }
        public DynamicLexicalPatternType Type { get; }
        public string Key { get; }
        public string TokenKey { get; set; }
        public int TokenId { get; set; }
        public IClassificationType ClassificationType { get; set; }
        public CaseSensitivity CaseSensitivity { get; set; }
        public string LookBehindPattern { get; set; }
        public string LookAheadPattern { get; set; }
        public List<DynamicLexicalPattern> Patterns { get; } = new List<DynamicLexicalPattern>();
    }

    public class DynamicLexicalScope
    {
        public DynamicLexicalPatternGroup StartLexicalPatternGroup { get; set; }
        public DynamicLexicalPatternGroup EndLexicalPatternGroup { get; set; }
    }

    public class DynamicLexicalState : ILexicalState
    {
        public DynamicLexicalState(int id, string key) { Id = id; Key = key; }
        public int Id { get; set; }
        public string Key { get; }
        public IClassificationType DefaultClassificationType { get; set; }
        public int DefaultTokenId { get; set; }
        public string DefaultTokenKey { get; set; }
        public List<DynamicLexicalState> ChildLexicalStates { get; } = new List<DynamicLexicalState>();
        public List<DynamicLexicalPatternGroup> LexicalPatternGroups { get; } = new List<DynamicLexicalPatternGroup>();
        public List<DynamicLexicalScope> LexicalScopes { get; } = new List<DynamicLexicalScope>();
    }

    public class DynamicLexicalStateCollection : List<DynamicLexicalState>
    {
        public DynamicLexicalState this[string key] => this.FirstOrDefault(s => s.Key == key);
    }

    public class LexicalStateCollection : List<ILexicalState>
    {
        public LexicalStateCollection(object lexer) { }
        public IEnumerable<ILexicalStateTransition> GetAllLexicalStateTransitions() => Enumerable.Empty<ILexicalStateTransition>();
    }

    public class ProgrammaticLexicalState : ILexicalState
    {
        public ProgrammaticLexicalState(int id, string key) { Id = id; Key = key; }
        public int Id { get; }
        public string Key { get; }
    }

    public class MergableLexerResult
    {
        public static readonly MergableLexerResult NoMatch = new MergableLexerResult(MatchType.NoMatch, null);
        public MergableLexerResult(MatchType matchType, IMergableTokenLexerData lexerData) { MatchType = matchType; LexerData = lexerData; }
        public MatchType MatchType { get; }
        public IMergableTokenLexerData LexerData { get; }
    }

    /// <summary>A lexer written as code: GetNextToken reads one token from the reader in a lexical state.</summary>
    public abstract class MergableLexerBase : ILexer
    {
        public string Key => GetType().Name;
        protected ITokenIdProvider TokenIdProviderCore { get; set; }
        protected object LexicalStateIdProviderCore { get; set; }
        protected ILexicalState DefaultLexicalStateCore { get; set; }
        public ILexicalState DefaultLexicalState => DefaultLexicalStateCore;
        public abstract IEnumerable<ILexicalStateTransition> GetAllLexicalStateTransitions();
        public abstract MergableLexerResult GetNextToken(ITextBufferReader reader, ILexicalState lexicalState);

        public IList<IToken> Tokenize(ITextSnapshot snapshot) => Tokenize(snapshot.Text);
        public IList<IToken> Tokenize(string text)
        {
            var reader = new ActiproSoftware.Text.Implementation.StringBufferReader(text);
            var tokens = new List<IToken>();
            var pos = new PositionCounter(text);
            while (!reader.IsAtEnd)
            {
                int start = reader.Offset;
                // Every call passes the default lexical state, and no state change in the result
                // is ever followed, so a lexer written this way stays in one state; Actipro's
                // mergable lexers move between lexical states through transitions.
                var r = GetNextToken(reader, DefaultLexicalStateCore);
                if (r.MatchType == MatchType.NoMatch || reader.Offset <= start) { reader.Offset = start + 1; r = new MergableLexerResult(MatchType.ExactMatch, new LexicalStateTokenData(DefaultLexicalStateCore, 0)); }
                tokens.Add(new MergableToken(start, reader.Offset - start, pos.At(start), pos.At(reader.Offset), MergableLexerFlags.None, DefaultLexicalStateCore, r.LexerData) { Lexer = this });
            }
            return tokens;
        }
    }

    internal class PositionCounter
    {
        private readonly List<int> starts = new List<int> { 0 };
        public PositionCounter(string text)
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

    /// <summary>A lexer defined by macros, lexical states, pattern groups and scopes (see the file comment).</summary>
    public class DynamicLexer : ILexer
    {
        private static readonly Dictionary<string, string> BuiltInMacros = new Dictionary<string, string>
        {
            { "Whitespace", @"[ \t\f\v\u00A0\u3000]" },
            { "LineTerminator", @"(?:\r\n|[\n\r\u2028\u2029])" },
            { "NonLineTerminator", @"[^\n\r\u2028\u2029]" },
            { "Digit", "[0-9]" },
            { "HexDigit", "[0-9A-Fa-f]" },
            { "Alpha", "[A-Za-z]" },
            { "Word", @"\w" },
            { "NonWord", @"\W" },
        };
        private bool compiled;

        public DynamicLexer()
        {
            DefaultLexicalState = new DynamicLexicalState(0, "Default");
            LexicalStates.Add(DefaultLexicalState);
        }
        public string Key => GetType().Name;
        public List<DynamicLexicalMacro> LexicalMacros { get; } = new List<DynamicLexicalMacro>();
        public DynamicLexicalStateCollection LexicalStates { get; } = new DynamicLexicalStateCollection();
        public DynamicLexicalState DefaultLexicalState { get; }

        public virtual IMergableToken CreateToken(int startOffset, int length, TextPosition startPosition, TextPosition endPosition, MergableLexerFlags lexerFlags, ILexicalState lexicalState, IMergableTokenLexerData lexerData)
            => new MergableToken(startOffset, length, startPosition, endPosition, lexerFlags, lexicalState, lexerData);

        public IList<IToken> Tokenize(ITextSnapshot snapshot) => Tokenize(snapshot.Text);

        public IList<IToken> Tokenize(string text)
        {
            Compile();
            var tokens = new List<IToken>();
            var pos = new PositionCounter(text);
            var stack = new Stack<Tuple<DynamicLexicalState, DynamicLexicalScope>>();
            stack.Push(Tuple.Create(DefaultLexicalState, (DynamicLexicalScope)null));
            int offset = 0, defaultStart = -1;
            DynamicLexicalState defaultState = null;
            Action flushDefault = () =>
            {
                if (defaultStart < 0) return;
                var data = new LexicalStateTokenData(defaultState, defaultState.DefaultTokenId, defaultState.DefaultTokenKey ?? "Default", defaultState.DefaultClassificationType);
                Add(tokens, pos, defaultStart, offset - defaultStart, defaultState, data);
                defaultStart = -1;
            };
            while (offset < text.Length)
            {
                var top = stack.Peek();
                var state = top.Item1;
                int len;
                // 1. the end of the scope that entered this state
                if (top.Item2 != null && top.Item2.EndLexicalPatternGroup != null && (len = Match(top.Item2.EndLexicalPatternGroup, text, offset)) > 0)
                {
                    flushDefault();
                    Add(tokens, pos, offset, len, state, Data(state, top.Item2.EndLexicalPatternGroup));
                    offset += len; stack.Pop(); continue;
                }
                // 2. the start of a child state's scope
                bool entered = false;
                foreach (var child in state.ChildLexicalStates)
                {
                    foreach (var scope in child.LexicalScopes)
                    {
                        if (scope.StartLexicalPatternGroup != null && (len = Match(scope.StartLexicalPatternGroup, text, offset)) > 0)
                        {
                            flushDefault();
                            Add(tokens, pos, offset, len, child, Data(child, scope.StartLexicalPatternGroup));
                            offset += len; stack.Push(Tuple.Create(child, scope)); entered = true; break;
                        }
                    }
                    if (entered) break;
                }
                if (entered) continue;
                // 3. the state's own pattern groups, first match wins
                bool matched = false;
                foreach (var group in state.LexicalPatternGroups)
                {
                    if ((len = Match(group, text, offset)) > 0)
                    {
                        flushDefault();
                        var data = (LexicalStateTokenData)Data(state, group);
                        if (group.CaseSensitivity == CaseSensitivity.AutoCorrect && group.Type == DynamicLexicalPatternType.Explicit)
                            data.AutoCaseCorrectText = group.Patterns.Select(p => p.Pattern).FirstOrDefault(p => string.Equals(p, text.Substring(offset, len), StringComparison.OrdinalIgnoreCase));
                        Add(tokens, pos, offset, len, state, data);
                        offset += len; matched = true; break;
                    }
                }
                if (matched) continue;
                // 4. anything else joins the state's default token
                if (defaultStart < 0 || defaultState != state) { flushDefault(); defaultStart = offset; defaultState = state; }
                offset++;
            }
            flushDefault();
            return tokens;
        }

        private static IMergableTokenLexerData Data(DynamicLexicalState state, DynamicLexicalPatternGroup group)
            => new LexicalStateTokenData(state, group.TokenId, group.TokenKey, group.ClassificationType);

        private void Add(List<IToken> tokens, PositionCounter pos, int start, int length, ILexicalState state, IMergableTokenLexerData data)
        {
            var token = CreateToken(start, length, pos.At(start), pos.At(start + length), MergableLexerFlags.None, state, data);
            var mt = token as MergableToken;
            if (mt != null) mt.Lexer = this;
            tokens.Add(token);
        }

        private static int Match(DynamicLexicalPatternGroup group, string text, int offset)
        {
            var m = group.Compiled.Match(text, offset);
            return m.Success && m.Index == offset ? m.Length : 0;
        }

        private void Compile()
        {
            if (compiled) return;
            foreach (var state in LexicalStates)
            {
                var groups = state.LexicalPatternGroups.Concat(state.LexicalScopes.SelectMany(s => new[] { s.StartLexicalPatternGroup, s.EndLexicalPatternGroup })).Where(g => g != null);
                foreach (var g in groups)
                {
                    var body = string.Join("|", g.Patterns.Select(p => "(?:" + (g.Type == DynamicLexicalPatternType.Explicit ? Regex.Escape(p.Pattern) : Convert(p.Pattern)) + ")"));
                    var sb = new StringBuilder(@"\G");
                    if (!string.IsNullOrEmpty(g.LookBehindPattern)) sb.Append("(?<=" + Convert(g.LookBehindPattern) + ")");
                    sb.Append("(?:" + body + ")");
                    if (!string.IsNullOrEmpty(g.LookAheadPattern)) sb.Append("(?=" + Convert(g.LookAheadPattern) + ")");
                    var options = RegexOptions.Multiline | RegexOptions.CultureInvariant;
                    if (g.CaseSensitivity != CaseSensitivity.Sensitive) options |= RegexOptions.IgnoreCase;
                    g.Compiled = new Regex(sb.ToString(), options);
                }
            }
            compiled = true;
        }

        /// <summary>Lexer pattern syntax to .NET: whitespace outside classes is ignored, '#' is literal,
        /// {Name} / {NameMacro} expand a macro (own ones first, then the built-in ones).</summary>
        private string Convert(string pattern)
        {
            var sb = new StringBuilder();
            bool inClass = false;
            for (int i = 0; i < pattern.Length; i++)
            {
                char c = pattern[i];
                if (c == '\\' && i + 1 < pattern.Length) { sb.Append(c).Append(pattern[++i]); continue; }
                if (inClass) { if (c == ']') inClass = false; sb.Append(c); continue; }
                if (c == '[') { inClass = true; sb.Append(c); if (i + 1 < pattern.Length && pattern[i + 1] == '^') sb.Append(pattern[++i]); if (i + 1 < pattern.Length && pattern[i + 1] == ']') sb.Append(pattern[++i]); continue; }
                if (char.IsWhiteSpace(c)) continue;
                if (c == '#') { sb.Append(@"\#"); continue; }
                if (c == '{')
                {
                    int close = pattern.IndexOf('}', i);
                    if (close > i && close > i + 1 && char.IsLetter(pattern[i + 1]))
                    {
                        var name = pattern.Substring(i + 1, close - i - 1);
                        sb.Append("(?:" + ExpandMacro(name) + ")");
                        i = close; continue;
                    }
                }
                sb.Append(c);
            }
            return sb.ToString();
        }

        private string ExpandMacro(string name)
        {
            var macro = LexicalMacros.FirstOrDefault(m => m.Key == name) ?? (name.EndsWith("Macro") ? LexicalMacros.FirstOrDefault(m => m.Key == name.Substring(0, name.Length - 5)) : null);
            if (macro != null) return Convert(macro.Pattern);
            var bare = name.EndsWith("Macro") ? name.Substring(0, name.Length - 5) : name;
            string builtIn;
            if (BuiltInMacros.TryGetValue(bare, out builtIn)) return builtIn;
            throw new ArgumentException("Unknown lexical macro {" + name + "}");
        }
    }
}
