// Stand-in for the LALR parser engine library (com.calitha.goldparser.dfa): the deterministic
// automaton the tokenizer walks, one character at a time.
using System.Collections;
using System.Collections.Generic;

namespace com.calitha.goldparser.dfa
{
    public interface IDFA
    {
        State CurrentState { get; }

        /// <summary>Goes back to the start state.</summary>
        void Reset();

        /// <summary>Moves on the character; null when the current state has no edge for it.</summary>
        State GotoNext(char ch);
    }

    /// <summary>A DFA state: the terminal it accepts (null if none) and its edges.</summary>
    public class State
    {
        private readonly List<KeyValuePair<HashSet<char>, int>> edges = new List<KeyValuePair<HashSet<char>, int>>();

        internal State(int id, SymbolTerminal acceptSymbol)
        {
            Id = id;
            AcceptSymbol = acceptSymbol;
        }

        public int Id { get; private set; }

        public SymbolTerminal AcceptSymbol { get; private set; }

        internal void AddEdge(HashSet<char> chars, int target)
        {
            edges.Add(new KeyValuePair<HashSet<char>, int>(chars, target));
        }

        /// <summary>Id of the state the character leads to, or -1.</summary>
        internal int Target(char ch)
        {
            foreach (KeyValuePair<HashSet<char>, int> edge in edges)
            {
                if (edge.Key.Contains(ch))
                {
                    return edge.Value;
                }
            }
            return -1;
        }
    }

    public class StateCollection : IEnumerable<State>
    {
        private readonly List<State> items = new List<State>();

        internal void Add(State state)
        {
            items.Add(state);
        }

        public int Count
        {
            get { return items.Count; }
        }

        public State this[int index]
        {
            get { return items[index]; }
        }

        public IEnumerator<State> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class DFA : IDFA
    {
        private readonly StateCollection states;
        private readonly State startState;

        public DFA(StateCollection states, State startState)
        {
            this.states = states;
            this.startState = startState;
            CurrentState = startState;
        }

        public State CurrentState { get; private set; }

        public void Reset()
        {
            CurrentState = startState;
        }

        public virtual State GotoNext(char ch)
        {
            int target = CurrentState == null ? -1 : CurrentState.Target(ch);
            CurrentState = target < 0 ? null : states[target];
            return CurrentState;
        }
    }
}
