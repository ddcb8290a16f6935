// Stand-in for the GOLD parser engine (engine 5 generation, namespace GOLD), which NuGet does not
// serve: loads a compiled grammar table ("GOLD Parser Tables/v5.0") and runs its DFA tokenizer,
// lexical groups and LALR parse over the opened text, reporting each step as a ParseMessage.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace GOLD
{
    public class Parser
    {
        private Symbol[] symbols = new Symbol[0];
        private CharSet[] charSets = new CharSet[0];
        private Production[] productions = new Production[0];
        private DfaState[] dfa = new DfaState[0];
        private LalrState[] lalr = new LalrState[0];
        private Group[] groups = new Group[0];
        private int initialDfa;
        private int initialLalr;
        private bool loaded;

        private string text = string.Empty;
        private int pos;
        private int line;
        private int column;
        private Token lookahead;
        private readonly List<KeyValuePair<int, Token>> stack = new List<KeyValuePair<int, Token>>();
        private readonly Stack<GroupText> groupStack = new Stack<GroupText>();

        private class GroupText
        {
            public Group Group;
            public Token Token;
            public StringBuilder Text;
        }

        /// <summary>When set, a rule whose only symbol is a nonterminal is not reported as a reduction.</summary>
        public bool TrimReductions { get; set; }

        /// <summary>The object of the token on top of the parse stack: the last reduction, or what the caller put in its place.</summary>
        public object CurrentReduction
        {
            get { return stack.Count > 0 ? stack[stack.Count - 1].Value?.Data : null; }
            set
            {
                if (stack.Count > 0 && stack[stack.Count - 1].Value != null)
                {
                    stack[stack.Count - 1].Value.Data = value;
                }
            }
        }

        /// <summary>The token being looked at: the one that caused the error after an error message.</summary>
        public Token CurrentToken()
        {
            return lookahead;
        }

        public bool LoadTables(BinaryReader reader)
        {
            loaded = false;
            if (ReadString(reader) != "GOLD Parser Tables/v5.0")
            {
                return false;
            }
            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
                if (reader.ReadByte() != 'M')
                {
                    return false;
                }
                object[] e = new object[reader.ReadUInt16()];
                for (int i = 0; i < e.Length; i++)
                {
                    e[i] = ReadEntry(reader);
                }
                ReadRecord(e);
            }
            loaded = symbols.Length > 0 && lalr.Length > 0 && dfa.Length > 0;
            return loaded;
        }

        private void ReadRecord(object[] e)
        {
            int n;
            // Only these seven record kinds are read, and any other kind falls through the switch.
            // That includes the property records that hold the grammar's name, version, author and
            // description. The GOLD engine keeps those properties and exposes them through its
            // grammar properties, but this stub drops them.
            switch ((char)(byte)e[0])
            {
                case 't':
                    symbols = new Symbol[(int)e[1]];
                    charSets = new CharSet[(int)e[2]];
                    productions = new Production[(int)e[3]];
                    dfa = new DfaState[(int)e[4]];
                    lalr = new LalrState[(int)e[5]];
                    groups = new Group[(int)e[6]];
                    break;
                case 'c':
                    CharSet set = charSets[(int)e[1]] = new CharSet();
                    for (n = 5; n + 1 < e.Length; n += 2)
                    {
                        set.Ranges.Add(new KeyValuePair<int, int>((int)e[n], (int)e[n + 1]));
                    }
                    break;
                case 'S':
                    symbols[(int)e[1]] = new Symbol((int)e[1], (string)e[2], (SymbolType)(int)e[3]);
                    break;
                case 'g':
                    Group g = groups[(int)e[1]] = new Group
                    {
                        Container = symbols[(int)e[3]],
                        Start = symbols[(int)e[4]],
                        End = symbols[(int)e[5]],
                        Advance = (int)e[6],
                        Ending = (int)e[7]
                    };
                    for (n = 10; n < e.Length; n++)
                    {
                        g.Nesting.Add((int)e[n]);
                    }
                    g.Start.Group = g;
                    break;
                case 'R':
                    List<Symbol> handle = new List<Symbol>();
                    for (n = 4; n < e.Length; n++)
                    {
                        handle.Add(symbols[(int)e[n]]);
                    }
                    productions[(int)e[1]] = new Production((int)e[1], symbols[(int)e[2]], handle.ToArray());
                    break;
                case 'I':
                    initialDfa = (int)e[1];
                    initialLalr = (int)e[2];
                    break;
                case 'D':
                    DfaState d = dfa[(int)e[1]] = new DfaState { Accept = (bool)e[2] ? symbols[(int)e[3]] : null };
                    for (n = 5; n + 1 < e.Length; n += 3)
                    {
                        d.Edges.Add(new KeyValuePair<int, int>((int)e[n], (int)e[n + 1]));
                    }
                    break;
                case 'L':
                    LalrState l = lalr[(int)e[1]] = new LalrState();
                    for (n = 3; n + 2 < e.Length; n += 4)
                    {
                        l.Actions[(int)e[n]] = new KeyValuePair<LalrAction, int>((LalrAction)(int)e[n + 1], (int)e[n + 2]);
                    }
                    break;
            }
        }

        private static object ReadEntry(BinaryReader reader)
        {
            switch ((char)reader.ReadByte())
            {
                case 'b': return reader.ReadByte();
                case 'B': return reader.ReadByte() != 0;
                case 'I': return (int)reader.ReadUInt16();
                case 'S': return ReadString(reader);
                case 'E': return null;
                default: throw new InvalidDataException("Unknown grammar table entry");
            }
        }

        private static string ReadString(BinaryReader reader)
        {
            StringBuilder sb = new StringBuilder();
            for (char c = (char)reader.ReadUInt16(); c != '\0'; c = (char)reader.ReadUInt16())
            {
                sb.Append(c);
            }
            return sb.ToString();
        }

        public bool Open(TextReader reader)
        {
            text = reader.ReadToEnd();
            pos = line = column = 0;
            lookahead = null;
            groupStack.Clear();
            stack.Clear();
            stack.Add(new KeyValuePair<int, Token>(initialLalr, null));
            return true;
        }

        public ParseMessage Parse()
        {
            if (!loaded)
            {
                return ParseMessage.NotLoadedError;
            }
            while (true)
            {
                if (lookahead == null)
                {
                    lookahead = ProduceToken();
                    if (lookahead.Parent.Type == SymbolType.Noise)
                    {
                        lookahead = null;
                        continue;
                    }
                    return ParseMessage.TokenRead;
                }
                if (lookahead.Parent.Type == SymbolType.Error)
                {
                    return ParseMessage.LexicalError;
                }
                if (lookahead.Parent.Type == SymbolType.End && groupStack.Count > 0)
                {
                    return ParseMessage.GroupError;
                }

                KeyValuePair<LalrAction, int> action;
                if (!lalr[stack[stack.Count - 1].Key].Actions.TryGetValue(lookahead.Parent.TableIndex(), out action))
                {
                    return ParseMessage.SyntaxError;
                }
                switch (action.Key)
                {
                    case LalrAction.Accept:
                        return ParseMessage.Accept;
                    case LalrAction.Shift:
                        stack.Add(new KeyValuePair<int, Token>(action.Value, lookahead));
                        lookahead = null;
                        break;
                    case LalrAction.Reduce:
                        Production p = productions[action.Value];
                        Token head;
                        bool trim = TrimReductions && p.Handle.Length == 1 && p.Handle[0].Type == SymbolType.Nonterminal;
                        if (trim)
                        {
                            head = stack[stack.Count - 1].Value;
                            head.Parent = p.Head;
                            stack.RemoveAt(stack.Count - 1);
                        }
                        else
                        {
                            Token[] tokens = new Token[p.Handle.Length];
                            for (int i = tokens.Length - 1; i >= 0; i--)
                            {
                                tokens[i] = stack[stack.Count - 1].Value;
                                stack.RemoveAt(stack.Count - 1);
                            }
                            // A rule's token starts where its first token starts (an empty rule: at the lookahead).
                            Position at = tokens.Length > 0 ? tokens[0].Position() : lookahead.Position();
                            head = new Token(p.Head, null, at);
                            head.Data = new Reduction(p, tokens);
                        }
                        KeyValuePair<LalrAction, int> go;
                        if (!lalr[stack[stack.Count - 1].Key].Actions.TryGetValue(p.Head.TableIndex(), out go) || go.Key != LalrAction.Goto)
                        {
                            return ParseMessage.InternalError;
                        }
                        stack.Add(new KeyValuePair<int, Token>(go.Value, head));
                        if (!trim)
                        {
                            return ParseMessage.Reduction;
                        }
                        break;
                    default:
                        return ParseMessage.InternalError;
                }
            }
        }

        /// <summary>The next token of the input; a lexical group (a comment, say) comes back as one token of its container symbol.</summary>
        private Token ProduceToken()
        {
            while (true)
            {
                Token read = LookaheadDfa();
                string lexeme = (string)read.Data;
                Group g = read.Parent.Group;
                bool nest = read.Parent.Type == SymbolType.GroupStart
                    && (groupStack.Count == 0 || groupStack.Peek().Group.Nesting.Contains(System.Array.IndexOf(groups, g)));
                if (nest)
                {
                    Consume(lexeme.Length);
                    groupStack.Push(new GroupText { Group = g, Token = new Token(g.Container, null, read.Position()), Text = new StringBuilder(lexeme) });
                }
                else if (groupStack.Count == 0)
                {
                    Consume(lexeme.Length);
                    return read;
                }
                else if (read.Parent == groupStack.Peek().Group.End)
                {
                    GroupText top = groupStack.Pop();
                    if (top.Group.Ending == 1)
                    {
                        top.Text.Append(lexeme);
                        Consume(lexeme.Length);
                    }
                    if (groupStack.Count == 0)
                    {
                        top.Token.Data = top.Text.ToString();
                        return top.Token;
                    }
                    groupStack.Peek().Text.Append(top.Text);
                }
                else if (read.Parent.Type == SymbolType.End)
                {
                    return read;
                }
                else if (groupStack.Peek().Group.Advance == 0)
                {
                    groupStack.Peek().Text.Append(lexeme);
                    Consume(lexeme.Length);
                }
                else
                {
                    groupStack.Peek().Text.Append(text[pos]);
                    Consume(1);
                }
            }
        }

        /// <summary>The longest token the DFA accepts at the current place, without consuming it.</summary>
        private Token LookaheadDfa()
        {
            Position at = new Position(line, column);
            if (pos >= text.Length)
            {
                return new Token(FindSymbol(SymbolType.End), string.Empty, at);
            }
            int state = initialDfa;
            Symbol accept = null;
            int length = 0;
            for (int i = 0; pos + i < text.Length; i++)
            {
                int target = -1;
                foreach (KeyValuePair<int, int> edge in dfa[state].Edges)
                {
                    if (charSets[edge.Key].Contains(text[pos + i]))
                    {
                        target = edge.Value;
                        break;
                    }
                }
                if (target < 0)
                {
                    break;
                }
                state = target;
                if (dfa[state].Accept != null)
                {
                    accept = dfa[state].Accept;
                    length = i + 1;
                }
            }
            return accept != null
                ? new Token(accept, text.Substring(pos, length), at)
                : new Token(FindSymbol(SymbolType.Error), text.Substring(pos, 1), at);
        }

        private Symbol FindSymbol(SymbolType type)
        {
            foreach (Symbol s in symbols)
            {
                if (s.Type == type)
                {
                    return s;
                }
            }
            return null;
        }

        private void Consume(int count)
        {
            for (int i = 0; i < count && pos < text.Length; i++, pos++)
            {
                if (text[pos] == '\n')
                {
                    line++;
                    column = 0;
                }
                else if (text[pos] != '\r')
                {
                    column++;
                }
            }
        }
    }
}
