// Stand-in for the LALR parser engine library (com.calitha.goldparser): the tokenizer that cuts
// the input into terminal tokens with the grammar's DFA (longest match).
using com.calitha.goldparser.dfa;

namespace com.calitha.goldparser
{
    public interface IStringTokenizer
    {
        string GetInput();

        /// <summary>Takes a new input and goes to its start.</summary>
        void SetInput(string input);

        Location GetCurrentLocation();

        void SetCurrentLocation(Location location);

        /// <summary>The next token; at the end of the input, an end token each time.</summary>
        TerminalToken RetrieveToken();

        /// <summary>Moves up to the character (not past it); false when the input ends first.</summary>
        bool SkipToChar(char ch);

        /// <summary>Moves past the character; false when the input ends first.</summary>
        bool SkipAfterChar(char ch);
    }

    public class StringTokenizer : IStringTokenizer
    {
        private readonly IDFA dfa;
        private readonly SymbolTerminal endSymbol;
        private readonly SymbolTerminal errorSymbol;
        private string input = "";
        private int position;
        private int lineNr;
        private int columnNr;

        public StringTokenizer(IDFA dfa, SymbolTerminal endSymbol, SymbolTerminal errorSymbol)
        {
            this.dfa = dfa;
            this.endSymbol = endSymbol;
            this.errorSymbol = errorSymbol;
        }

        public string GetInput()
        {
            return input;
        }

        public void SetInput(string input)
        {
            this.input = input ?? "";
            SetCurrentLocation(new Location(0, 0, 0));
        }

        public Location GetCurrentLocation()
        {
            return new Location(position, lineNr, columnNr);
        }

        public void SetCurrentLocation(Location location)
        {
            position = location.Position;
            lineNr = location.LineNr;
            columnNr = location.ColumnNr;
        }

        public TerminalToken RetrieveToken()
        {
            Location location = GetCurrentLocation();
            if (position >= input.Length)
            {
                return new TerminalToken(endSymbol, "", location);
            }

            SymbolTerminal symbol = null;
            int length = 0;
            dfa.Reset();
            for (int i = position; i < input.Length; i++)
            {
                State state = dfa.GotoNext(input[i]);
                if (state == null)
                {
                    break;
                }
                if (state.AcceptSymbol != null)
                {
                    symbol = state.AcceptSymbol;
                    length = i - position + 1;
                }
            }
            if (symbol == null)
            {
                // No terminal matches here: one character becomes an error token.
                symbol = errorSymbol;
                length = 1;
            }
            string text = input.Substring(position, length);
            Advance(length);
            return new TerminalToken(symbol, text, location);
        }

        public bool SkipToChar(char ch)
        {
            while (position < input.Length)
            {
                if (input[position] == ch)
                {
                    return true;
                }
                Advance(1);
            }
            return false;
        }

        public bool SkipAfterChar(char ch)
        {
            bool found = SkipToChar(ch);
            if (found)
            {
                Advance(1);
            }
            return found;
        }

        private void Advance(int count)
        {
            for (int i = 0; i < count; i++, position++)
            {
                if (input[position] == '\n')
                {
                    lineNr++;
                    columnNr = 0;
                }
                else
                {
                    columnNr++;
                }
            }
        }
    }
}
