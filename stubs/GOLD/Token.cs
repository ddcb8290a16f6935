// Stand-in for the GOLD parser engine (engine 5 generation, namespace GOLD): a token of the input
// or of a reduced rule, its symbol, its data (the text, or the rule's object) and its position.
namespace GOLD
{
    public class Position
    {
        public int Line;
        public int Column;

        public Position(int line, int column)
        {
            Line = line;
            Column = column;
        }
    }

    public class Token
    {
        private readonly Position position;

        internal Token(Symbol parent, object data, Position position)
        {
            Parent = parent;
            Data = data;
            this.position = position;
        }

        public object Data { get; set; }

        internal Symbol Parent { get; set; }

        /// <summary>Zero-based line and column where the token starts.</summary>
        public Position Position()
        {
            return position;
        }
    }

    /// <summary>The tokens of one reduced rule, in the rule's order.</summary>
    public class Reduction
    {
        private readonly Token[] tokens;

        internal Reduction(Production parent, Token[] tokens)
        {
            Parent = parent;
            this.tokens = tokens;
        }

        public Production Parent { get; }

        public Token this[int index] => tokens[index];

        public int Count()
        {
            return tokens.Length;
        }
    }
}
