// Stand-in for the GOLD parser engine (engine 5 generation, namespace GOLD): the symbols, rules,
// lexical groups, character sets and DFA/LALR states of a compiled grammar table.
using System.Collections.Generic;

namespace GOLD
{
    internal enum SymbolType
    {
        Nonterminal = 0,
        Content = 1,
        Noise = 2,
        End = 3,
        GroupStart = 4,
        GroupEnd = 5,
        LegacyCommentLine = 6,
        Error = 7
    }

    internal class Symbol
    {
        private readonly int index;

        internal Symbol(int index, string name, SymbolType type)
        {
            this.index = index;
            Name = name;
            Type = type;
        }

        public string Name { get; }

        public SymbolType Type { get; }

        internal Group Group;

        public int TableIndex()
        {
            return index;
        }
    }

    public class Production
    {
        private readonly int index;

        internal Production(int index, Symbol head, Symbol[] handle)
        {
            this.index = index;
            Head = head;
            Handle = handle;
        }

        internal Symbol Head { get; }

        internal Symbol[] Handle { get; }

        public int TableIndex()
        {
            return index;
        }
    }

    internal class Group
    {
        public Symbol Container;
        public Symbol Start;
        public Symbol End;
        /// <summary>0: the group's text advances token by token, 1: character by character.</summary>
        public int Advance;
        /// <summary>0: the end symbol stays in the input (open), 1: it belongs to the group (closed).</summary>
        public int Ending;
        public List<int> Nesting = new List<int>();
    }

    internal class CharSet
    {
        public List<KeyValuePair<int, int>> Ranges = new List<KeyValuePair<int, int>>();

        public bool Contains(int c)
        {
            foreach (KeyValuePair<int, int> r in Ranges)
            {
                if (c >= r.Key && c <= r.Value)
                {
                    return true;
                }
            }
            return false;
        }
    }

    internal class DfaState
    {
        public Symbol Accept;
        public List<KeyValuePair<int, int>> Edges = new List<KeyValuePair<int, int>>(); // char set -> target
    }

    internal enum LalrAction
    {
        Shift = 1,
        Reduce = 2,
        Goto = 3,
        Accept = 4
    }

    internal class LalrState
    {
        public Dictionary<int, KeyValuePair<LalrAction, int>> Actions = new Dictionary<int, KeyValuePair<LalrAction, int>>();
    }
}
