// Stand-in for the LALR parser engine library (com.calitha.goldparser): the parser that runs the
// grammar's LALR action table over the tokenizer's tokens and raises the events its callers take.
using System.Collections.Generic;

namespace com.calitha.goldparser
{
    /// <summary>One LALR action: shift to a state, reduce by a rule, goto a state, or accept.</summary>
    internal struct LALRAction
    {
        internal const int Shift = 1, Reduce = 2, Goto = 3, Accept = 4;

        internal LALRAction(int kind, int target)
        {
            Kind = kind;
            Target = target;
        }

        internal int Kind;
        internal int Target;
    }

    public class LALRParser
    {
        public delegate void TokenReadHandler(LALRParser parser, TokenReadEventArgs args);
        public delegate void ReduceHandler(LALRParser parser, ReduceEventArgs args);
        public delegate void AcceptHandler(LALRParser parser, AcceptEventArgs args);
        public delegate void TokenErrorHandler(LALRParser parser, TokenErrorEventArgs args);
        public delegate void ParseErrorHandler(LALRParser parser, ParseErrorEventArgs args);
        public delegate void CommentReadHandler(LALRParser parser, CommentReadEventArgs args);

        /// <summary>Which reductions keep their child tokens once the reduce handlers have run.</summary>
        public enum StoreTokensMode
        {
            Always,
            /// <summary>Only reductions the handlers gave no UserObject.</summary>
            NoUserObject,
            Never
        }

        public event TokenReadHandler OnTokenRead;
        public event ReduceHandler OnReduce;
        public event AcceptHandler OnAccept;
        public event TokenErrorHandler OnTokenError;
        public event ParseErrorHandler OnParseError;
        public event CommentReadHandler OnCommentRead;

        private readonly IStringTokenizer tokenizer;
        private readonly Dictionary<int, LALRAction>[] states;
        private readonly int startState;
        private readonly Rule[] rules;

        internal LALRParser(IStringTokenizer tokenizer, Dictionary<int, LALRAction>[] states, int startState,
            SymbolCollection symbols, Rule[] rules)
        {
            this.tokenizer = tokenizer;
            this.states = states;
            this.startState = startState;
            this.rules = rules;
            Symbols = symbols;
            StoreTokens = StoreTokensMode.Always;
        }

        public SymbolCollection Symbols { get; private set; }

        /// <summary>True: a rule whose one symbol is a nonterminal makes no node of its own.</summary>
        public bool TrimReductions { get; set; }

        public StoreTokensMode StoreTokens { get; set; }

        /// <summary>Parses the input; the root reduction, or null when the parse ends on an error.</summary>
        public NonterminalToken Parse(string input)
        {
            tokenizer.SetInput(input);
            Stack<KeyValuePair<int, Token>> stack = new Stack<KeyValuePair<int, Token>>();
            stack.Push(new KeyValuePair<int, Token>(startState, null));
            Stack<TerminalToken> toRead = new Stack<TerminalToken>();   // handed in by error handlers
            Stack<TerminalToken> held = new Stack<TerminalToken>();     // read already, set aside for an insert
            TerminalToken lookahead = null;

            while (true)
            {
                if (lookahead == null)
                {
                    if (toRead.Count == 0 && held.Count > 0)
                    {
                        lookahead = held.Pop();
                    }
                    else if (toRead.Count > 0 ? !Read(toRead.Pop(), false, out lookahead) : !Read(tokenizer.RetrieveToken(), true, out lookahead))
                    {
                        return null;
                    }
                    if (lookahead == null)
                    {
                        continue;
                    }
                }

                LALRAction action;
                if (!states[stack.Peek().Key].TryGetValue(lookahead.Symbol.Id, out action) || action.Kind == LALRAction.Goto)
                {
                    ParseErrorEventArgs error = new ParseErrorEventArgs(lookahead, Expected(stack.Peek().Key));
                    OnParseError?.Invoke(this, error);
                    switch (error.Continue)
                    {
                        case ContinueMode.Insert:
                            held.Push(lookahead);
                            toRead.Push(error.NextToken);
                            break;
                        case ContinueMode.Skip:
                            if (error.NextToken != null)
                            {
                                toRead.Push(error.NextToken);
                            }
                            break;
                        default:
                            return null;
                    }
                    lookahead = null;
                    continue;
                }

                switch (action.Kind)
                {
                    case LALRAction.Shift:
                        stack.Push(new KeyValuePair<int, Token>(action.Target, lookahead));
                        lookahead = null;
                        break;
                    case LALRAction.Reduce:
                        if (!Reduce(stack, rules[action.Target]))
                        {
                            return null;
                        }
                        break;
                    case LALRAction.Accept:
                        NonterminalToken root = stack.Peek().Value as NonterminalToken;
                        OnAccept?.Invoke(this, new AcceptEventArgs(root));
                        return root;
                }
            }
        }

        /// <summary>
        /// Passes whitespace, comments and error tokens by; gives any other token to the read
        /// handlers as the next lookahead (null when the token was passed by). False ends the parse.
        /// A comment token an error handler hands in holds the whole comment already.
        /// </summary>
        private bool Read(TerminalToken token, bool fromTokenizer, out TerminalToken lookahead)
        {
            lookahead = null;
            if (token.Symbol is SymbolWhiteSpace)
            {
                return true;
            }
            if (!fromTokenizer && (token.Symbol is SymbolCommentLine || token.Symbol is SymbolCommentStart))
            {
                OnCommentRead?.Invoke(this, new CommentReadEventArgs(token.Text, token.Text, token.Symbol is SymbolCommentLine));
                return true;
            }
            if (token.Symbol is SymbolCommentLine)
            {
                int start = tokenizer.GetCurrentLocation().Position;
                tokenizer.SkipToChar('\n');
                string content = tokenizer.GetInput().Substring(start, tokenizer.GetCurrentLocation().Position - start);
                OnCommentRead?.Invoke(this, new CommentReadEventArgs(token.Text + content, content, true));
                return true;
            }
            if (token.Symbol is SymbolCommentStart)
            {
                ReadBlockComment(token);
                return true;
            }
            if (token.Symbol is SymbolError)
            {
                TokenErrorEventArgs error = new TokenErrorEventArgs(token);
                OnTokenError?.Invoke(this, error);
                return error.Continue;
            }
            OnTokenRead?.Invoke(this, new TokenReadEventArgs(token));
            lookahead = token;
            return true;
        }

        /// <summary>Reads up to the comment end that closes the start (comments nest).</summary>
        private void ReadBlockComment(TerminalToken start)
        {
            int contentStart = start.Location.Position + start.Text.Length;
            int contentEnd;
            int depth = 1;
            while (true)
            {
                TerminalToken token = tokenizer.RetrieveToken();
                if (token.Symbol is SymbolEnd)
                {
                    contentEnd = token.Location.Position;
                    break;
                }
                if (token.Symbol is SymbolCommentStart)
                {
                    depth++;
                }
                else if (token.Symbol is SymbolCommentEnd && --depth == 0)
                {
                    contentEnd = token.Location.Position;
                    break;
                }
            }
            string input = tokenizer.GetInput();
            int end = tokenizer.GetCurrentLocation().Position;
            OnCommentRead?.Invoke(this, new CommentReadEventArgs(
                input.Substring(start.Location.Position, end - start.Location.Position),
                input.Substring(contentStart, contentEnd - contentStart), false));
        }

        /// <summary>Pops the rule's tokens, raises the reduce handlers and goes to the next state.</summary>
        private bool Reduce(Stack<KeyValuePair<int, Token>> stack, Rule rule)
        {
            Token[] tokens = new Token[rule.Rhs.Length];
            for (int i = tokens.Length - 1; i >= 0; i--)
            {
                tokens[i] = stack.Pop().Value;
            }

            Token result;
            if (TrimReductions && tokens.Length == 1 && rule.Rhs[0] is SymbolNonterminal)
            {
                result = tokens[0];
            }
            else
            {
                NonterminalToken reduction = new NonterminalToken(rule, tokens);
                ReduceEventArgs args = new ReduceEventArgs(rule, reduction);
                OnReduce?.Invoke(this, args);
                if (!args.Continue)
                {
                    return false;
                }
                if (StoreTokens == StoreTokensMode.Never
                    || (StoreTokens == StoreTokensMode.NoUserObject && reduction.UserObject != null))
                {
                    reduction.Tokens = new Token[0];
                }
                result = reduction;
            }

            LALRAction next = states[stack.Peek().Key][rule.Lhs.Id];
            stack.Push(new KeyValuePair<int, Token>(next.Target, result));
            return true;
        }

        /// <summary>The terminals the state has an action for.</summary>
        private SymbolCollection Expected(int state)
        {
            SymbolCollection expected = new SymbolCollection();
            foreach (KeyValuePair<int, LALRAction> entry in states[state])
            {
                Symbol symbol = Symbols.Get(entry.Key);
                if (symbol is SymbolTerminal)
                {
                    expected.Add(symbol);
                }
            }
            return expected;
        }
    }
}
