/*
 * Wraps a GOLD LALRParser built from a compiled grammar table. The Init overloads form a chain
 * from stream to CGTReader to DFA to tokenizer to parser, and each constructor enters it at a
 * different step. Because the overloads are virtual, a subclass override of the last step applies
 * to every construction path. BasicParser adds a parse tree: Parse clears Root, the accept event
 * stores the accepted token, and ReductionTree prints it, folding left-recursive chains of one
 * rule into a single node. An IParseHandler can be attached to receive token-read and reduce
 * events.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using com.calitha.goldparser;
using com.calitha.goldparser.dfa;
using System.IO;

namespace Mileria.GXW3.Utility.Managed.Parser.GoldParserLibrary.Parser
{
    /// <summary>
    /// 文字列の構文解析を行います。
    /// </summary>
    public class SimpleParser
    {
        /// <summary>
        /// 構文解析器
        /// </summary>
        protected LALRParser parser;

        /// <summary>
        /// Leaves parser unset; Symbols and Parse need one of the Init overloads to have run first.
        /// </summary>
        public SimpleParser() { }

        /// <summary>
        /// 指定したストリームから構文解析器の初期化を行います。
        /// </summary>
        /// <param name="stream">文法定義されたストリーム</param>
        public SimpleParser(Stream stream)
        {
            // Calling the virtual Init from a constructor means a subclass's override runs before
            // that subclass's constructor body.
            Init(stream);
        }

        /// <summary>
        /// 指定した文法定義から構文解析器の初期化を行います。
        /// </summary>
        /// <param name="reader">文法定義</param>
        public SimpleParser(CGTReader reader)
        {
            Init(reader);
        }

        /// <summary>
        /// 指定した文法定義から、指定したDFAを使用する構文解析器の初期化を行います。
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="dfa"></param>
        public SimpleParser(CGTReader reader, IDFA dfa)
        {
            Init(reader, dfa);
        }

        /// <summary>
        /// 指定した文法定義から、指定したトークン化デバイスを使用する構文解析器の初期化を行います。
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="tokenizer"></param>
        /// <remarks>
        /// リソースストリームからトークナイザを生成するのではなくて、指定したトークナイザを使用する。
        /// </remarks>
        public SimpleParser(CGTReader reader, IStringTokenizer tokenizer)
        {
            Init(reader, tokenizer);
        }

        /// <summary>
        /// 利用している文法定義で読み込んだシンボルを取得する
        /// </summary>
        public SymbolCollection Symbols
        {
            get
            {
                return parser.Symbols;
            }
        }

        /// <summary>
        /// 指定したストリームから構文解析器の初期化を行います。
        /// </summary>
        /// <param name="stream">文法定義されたストリーム</param>
        protected virtual void Init(Stream stream)
        {
            CGTReader reader = new CGTReader(stream);
            Init(reader);
        }

        /// <summary>
        /// 指定した文法定義から、標準DFAを使用する構文解析器の初期化を行います。
        /// </summary>
        /// <param name="reader">文法定義</param>
        protected virtual void Init(CGTReader reader)
        {
            IDFA dfa = reader.CreateNewDFA();
            Init(reader, dfa);
        }

        /// <summary>
        /// 指定した文法定義から、指定したDFAを使用する構文解析器の初期化を行います。
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="dfa"></param>
        protected virtual void Init(CGTReader reader, IDFA dfa)
        {
            // The tokenizer is built around the given DFA, so passing a custom DFA such as
            // ExtendDFA changes what the tokenizer's transitions see.
            IStringTokenizer tokenizer = reader.CreateNewTokenizer(dfa);
            Init(reader, tokenizer);
        }

        /// <summary>
        /// 指定した文法定義から、指定したトークン化デバイスを使用する構文解析器の初期化を行います。
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="tokenizer"></param>
        protected virtual void Init(CGTReader reader, IStringTokenizer tokenizer)
        {
            // Every construction path ends here, which is why BasicParser and SecondaryParser
            // override this overload to attach their event handlers.
            parser = reader.CreateNewParser(tokenizer);
            // With trimming off, a rule whose right side is a single nonterminal still gets its
            // own node, so the printed tree shows every applied rule.
            parser.TrimReductions = false;
            parser.StoreTokens = LALRParser.StoreTokensMode.NoUserObject;
        }

        /// <summary>
        /// 指定された文字列を構文解析を行います。
        /// </summary>
        /// <param name="source">構文解析対象の文字列</param>
        public virtual void Parse(string source)
        {
            parser.Parse(source);
        }
    }

    /// <summary>
    /// 文字列の構文解析を行います。
    /// 構文解析結果(variable)を元に、構文ツリーを形成する。
    /// </summary>
    /// <remarks>
    /// ここでの、構文ツリーを踏まえた処理を追加している。
    /// </remarks>
    public class BasicParser : SimpleParser
    {
        /// <summary>
        /// 構文解析結果(variable)のツリー
        /// </summary>
        /// <remarks>
        /// parser側で管理しているトークン収集処理を利用して、トークンをツリー上に保持する。
        /// </remarks>
        private Token root;
        public Token Root
        {
            get { return root; }
        }

        private IParseHandler parseHandler;
        public IParseHandler ParseHandler
        {
            set
            {
                // The old handler's methods are detached first so that replacing a handler does
                // not leave both subscribed. Assigning null only detaches. The parser must already
                // exist.
                if (parseHandler != null)
                {
                    parser.OnTokenRead -= parseHandler.TokenReadHandler;
                    parser.OnReduce -= parseHandler.ReduceHandler;
                }
                if (value != null)
                {
                    parser.OnTokenRead += value.TokenReadHandler;
                    parser.OnReduce += value.ReduceHandler;
                }
                parseHandler = value;
            }
        }

        /// <summary>
        /// 指定した文法定義から、指定したトークン化デバイスを使用する構文解析器の初期化を行います。
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="tokenizer"></param>
        protected override void Init(CGTReader reader, IStringTokenizer tokenizer)
        {
            base.Init(reader, tokenizer);
            parser.OnAccept += this.AcceptEvent;
        }

        /// <summary>
        /// 指定された文字列を構文解析を行います。
        /// 構文ツリーを作成します。
        /// </summary>
        /// <param name="source"></param>
        public override void Parse(string source)
        {
            // Cleared first so that a parse that is never accepted leaves Root null instead of
            // holding the previous tree.
            root = null;
            base.Parse(source);
        }

        /// <summary>
        /// 受理イベントを扱う
        /// </summary>
        /// <param name="parser"></param>
        /// <param name="args"></param>
        private void AcceptEvent(LALRParser parser, AcceptEventArgs args)
        {
            // This is the only place root is set, and the token is the top of the tree the parser
            // built.
            root = args.Token;
        }

        /// <summary>
        /// 還元ツリーを作成して返す
        /// </summary>
        /// <returns></returns>
        public virtual string ReductionTree()
        {
            string tree5 = "";
            // Without an accepted parse the result is the empty string.
            if (Root != null)
            {
                tree5 = DrawReductionTree(Root);
            }
            return tree5;
        }

        /// <summary>
        /// 還元ツリー
        /// </summary>
        /// <param name="Root"></param>
        /// <returns></returns>
        private string DrawReductionTree(Token Root)
        {
            StringBuilder tree = new StringBuilder();
            DrawReduction(tree, Root, "", "  ");
            return tree.ToString();
        }

        /// <summary>
        /// 還元ツリー
        /// </summary>
        private void DrawReduction(StringBuilder tree, Token reduction, string indent, string opt)
        {
            // The exact-type checks mean a token of any other runtime type, including a subclass,
            // prints nothing.
            if (reduction.GetType() == typeof(NonterminalToken))
            {
                DrawReductionEX(tree, (NonterminalToken)reduction, indent, opt);
            }
            if (reduction.GetType() == typeof(TerminalToken))
            {
                DrawReduction(tree, (TerminalToken)reduction, indent, opt);
            }
        }

        /// <summary>
        /// Flattens a left-recursive chain: while the first child is a nonterminal of the same
        /// rule, the node is pushed and the walk descends. For a,b,c under List ::= List ',' Item,
        /// the tree List(List(X, ',', b), ',', c) becomes one node List(X, ',', b, ',', c). Here X
        /// is a node of a different rule.
        /// </summary>
        private void DrawReductionEX(StringBuilder tree, NonterminalToken reduction, string indent, string opt)
        {
            Stack<NonterminalToken> stack = new Stack<NonterminalToken>();
            // The null sentinel marks the bottom, so Peek returning null means no descent happened
            // and the node is drawn unchanged.
            stack.Push(null);
            while (true)
            {
                if (reduction.Tokens.Length == 0)
                {
                    break;
                }
                NonterminalToken nt = reduction.Tokens[0] as NonterminalToken;
                if (nt == null || nt.Rule.Id != reduction.Rule.Id)
                {
                    break;
                }
                stack.Push(reduction);
                reduction = nt;
            }
            if (stack.Peek() != null)
            {
                var tokenList = new List<Token>();
                NonterminalToken nt = reduction;
                // The innermost node contributes its first child, the chain's base. Each level
                // then adds its remaining children, innermost first, which keeps source order.
                tokenList.Add(nt.Tokens[0]);
                while (nt != null)
                {
                    var li = nt.Tokens.ToList();
                    li.RemoveAt(0);
                    tokenList.AddRange(li);
                    nt = stack.Pop();
                }
                // The new node exists only for drawing; the parse tree itself is left as it was.
                reduction = new NonterminalToken(reduction.Rule, tokenList.ToArray());
            }
            DrawReduction(tree, reduction, indent, opt);
        }

        private void DrawReduction(StringBuilder tree, NonterminalToken reduction, string indent, string opt)
        {
            // Every child except the last passes '| ' as its continuation prefix, so a bar links
            // it to later siblings; the last child passes two spaces.
            string newopt = "| ";
            tree.AppendLine(indent + "+-" + reduction.Rule.ToString());
            for (int i = 0; i < reduction.Tokens.Length; i++)
            {
                if (i == reduction.Tokens.Length - 1)
                {
                    newopt = "  ";
                }
                // Children are indented by indent plus the opt this node received. With the root
                // drawn using '  ', its children start at two spaces and a non-last child's
                // children start with '  | '.
                DrawReduction(tree, reduction.Tokens[i], indent + opt, newopt);
            }
        }
        private void DrawReduction(StringBuilder tree, TerminalToken reduction, string indent, string opt)
        {
            string text = reduction.Text;
            // Terminals print their text followed by the token's Location.
            tree.AppendLine(indent + "+-" + text + " " + reduction.Location.ToString());
        }
    }
}
