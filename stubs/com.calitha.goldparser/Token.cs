// Stand-in for the LALR parser engine library (com.calitha.goldparser): the tokens of a parse
// tree.
namespace com.calitha.goldparser
{
    public abstract class Token
    {
        /// <summary>Whatever the caller attaches to the token while or after parsing.</summary>
        public object UserObject { get; set; }
    }

    /// <summary>A piece of the input matched by a terminal symbol.</summary>
    public class TerminalToken : Token
    {
        public TerminalToken(SymbolTerminal symbol, string text, Location location)
        {
            Symbol = symbol;
            Text = text;
            Location = location;
        }

        public SymbolTerminal Symbol { get; private set; }

        public string Text { get; private set; }

        public Location Location { get; private set; }

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>A reduction: the rule and the tokens it reduced.</summary>
    public class NonterminalToken : Token
    {
        public NonterminalToken(Rule rule, Token[] tokens)
        {
            Rule = rule;
            Tokens = tokens;
        }

        public Rule Rule { get; private set; }

        public SymbolNonterminal Symbol
        {
            get { return Rule.Lhs; }
        }

        public Token[] Tokens { get; internal set; }

        public override string ToString()
        {
            return Rule.ToString();
        }
    }
}
