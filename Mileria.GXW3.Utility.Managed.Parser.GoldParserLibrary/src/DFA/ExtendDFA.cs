/*
 * Runs the GOLD DFA on translated characters. Each input character is looked up in a 65536-entry
 * table, and the base DFA transitions on the table's value. InitDefalut maps characters to
 * themselves and Init maps a range onto one character. Characters never set translate to '\0'.
 */
using com.calitha.goldparser;
using com.calitha.goldparser.dfa;

namespace Mileria.GXW3.Utility.Managed.Parser.GoldParserLibrary.DFA
{
    /// <summary>
    /// DFAを拡張したオブジェクト。入力文字を変換表で置き換えてから状態遷移する。
    /// </summary>
    public class ExtendDFA : com.calitha.goldparser.dfa.DFA
    {
        public ExtendDFA(StateCollection states, State startState)
            : base(states, startState)
        {
            this.TranslateTable = new char[65536];
        }

        public void InitDefalut(char cc)
        {
            InitDefalut(cc, cc);
        }

        public void InitDefalut(char start, char end)
        {
            for (int i = start; i <= end; i++)
            {
                this.TranslateTable[i] = (char)i;
            }
        }

        public void Init(char cc, char to)
        {
            Init(cc, cc, to);
        }

        public void Init(char start, char end, char to)
        {
            for (int i = start; i <= end; i++)
            {
                this.TranslateTable[i] = to;
            }
        }

        private char[] TranslateTable;

        public override State GotoNext(char ch)
        {
            return base.GotoNext(TranslateTable[ch]);
        }
    }
}
