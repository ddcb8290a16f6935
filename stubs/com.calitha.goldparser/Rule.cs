// Stand-in for the LALR parser engine library (com.calitha.goldparser): a grammar rule.
using System.Text;

namespace com.calitha.goldparser
{
    public class Rule
    {
        internal Rule(int id, SymbolNonterminal lhs, Symbol[] rhs)
        {
            Id = id;
            Lhs = lhs;
            Rhs = rhs;
        }

        public int Id { get; private set; }

        /// <summary>The nonterminal the rule reduces to.</summary>
        public SymbolNonterminal Lhs { get; private set; }

        /// <summary>The symbols the rule reduces.</summary>
        public Symbol[] Rhs { get; private set; }

        public override string ToString()
        {
            StringBuilder text = new StringBuilder(Lhs.ToString()).Append(" ::=");
            foreach (Symbol symbol in Rhs)
            {
                text.Append(' ').Append(symbol);
            }
            return text.ToString();
        }
    }
}
