// Stand-in for the LALR parser engine library (com.calitha.goldparser): the grammar's symbols,
// one class per symbol kind of the compiled grammar table.
using System.Collections;
using System.Collections.Generic;

namespace com.calitha.goldparser
{
    public abstract class Symbol
    {
        internal Symbol(int id, string name)
        {
            Id = id;
            Name = name;
        }

        /// <summary>Index of the symbol in the grammar's symbol table.</summary>
        public int Id { get; private set; }

        public string Name { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }

    public class SymbolNonterminal : Symbol
    {
        internal SymbolNonterminal(int id, string name) : base(id, name) { }

        public override string ToString()
        {
            return "<" + Name + ">";
        }
    }

    /// <summary>A symbol the tokenizer produces.</summary>
    public class SymbolTerminal : Symbol
    {
        internal SymbolTerminal(int id, string name) : base(id, name) { }
    }

    /// <summary>Text the parser skips.</summary>
    public class SymbolWhiteSpace : SymbolTerminal
    {
        internal SymbolWhiteSpace(int id, string name) : base(id, name) { }
    }

    /// <summary>End of the input.</summary>
    public class SymbolEnd : SymbolTerminal
    {
        internal SymbolEnd(int id, string name) : base(id, name) { }
    }

    /// <summary>Opens a block comment.</summary>
    public class SymbolCommentStart : SymbolTerminal
    {
        internal SymbolCommentStart(int id, string name) : base(id, name) { }
    }

    /// <summary>Closes a block comment.</summary>
    public class SymbolCommentEnd : SymbolTerminal
    {
        internal SymbolCommentEnd(int id, string name) : base(id, name) { }
    }

    /// <summary>Starts a comment that runs to the end of the line.</summary>
    public class SymbolCommentLine : SymbolTerminal
    {
        internal SymbolCommentLine(int id, string name) : base(id, name) { }
    }

    /// <summary>Given to text that no terminal matches.</summary>
    public class SymbolError : SymbolTerminal
    {
        internal SymbolError(int id, string name) : base(id, name) { }
    }

    public class SymbolCollection : IEnumerable<Symbol>
    {
        private readonly List<Symbol> items = new List<Symbol>();

        internal void Add(Symbol symbol)
        {
            items.Add(symbol);
        }

        public int Count
        {
            get { return items.Count; }
        }

        public Symbol this[int index]
        {
            get { return items[index]; }
        }

        /// <summary>The symbol whose Id is given, or null.</summary>
        public Symbol Get(int id)
        {
            foreach (Symbol symbol in items)
            {
                if (symbol.Id == id)
                {
                    return symbol;
                }
            }
            return null;
        }

        public IEnumerator<Symbol> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
