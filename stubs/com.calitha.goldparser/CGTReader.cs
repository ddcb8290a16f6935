// Stand-in for the LALR parser engine library (com.calitha.goldparser): reads a compiled grammar
// table (the published CGT v1 file format: a header string, then records of typed entries) into
// symbols, rules, DFA states and LALR states, and makes the DFA, tokenizer and parser from them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using com.calitha.goldparser.dfa;

namespace com.calitha.goldparser
{
    public class CGTReader
    {
        private const string Header = "GOLD Parser Tables/v1.0";

        private readonly SymbolCollection symbols = new SymbolCollection();
        private Rule[] rules;
        private readonly StateCollection dfaStates = new StateCollection();
        private Dictionary<int, LALRAction>[] lalrStates;
        private int dfaStart;
        private int lalrStart;

        public CGTReader(Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("stream", "No compiled grammar table to read.");
            }
            Read(new BinaryReader(stream, Encoding.Unicode));
        }

        public SymbolCollection Symbols
        {
            get { return symbols; }
        }

        /// <summary>A DFA over the grammar's DFA states, from its start state.</summary>
        public IDFA CreateNewDFA()
        {
            return CreateNewDFA(dfaStates, dfaStates[dfaStart]);
        }

        public virtual IDFA CreateNewDFA(StateCollection states, State startState)
        {
            return new DFA(states, startState);
        }

        public IStringTokenizer CreateNewTokenizer(IDFA dfa)
        {
            SymbolTerminal end = null, error = null;
            foreach (Symbol symbol in symbols)
            {
                if (symbol is SymbolEnd)
                {
                    end = (SymbolTerminal)symbol;
                }
                else if (symbol is SymbolError)
                {
                    error = (SymbolTerminal)symbol;
                }
            }
            return new StringTokenizer(dfa, end, error);
        }

        public LALRParser CreateNewParser(IStringTokenizer tokenizer)
        {
            return new LALRParser(tokenizer, lalrStates, lalrStart, symbols, rules);
        }

        private void Read(BinaryReader reader)
        {
            string header = ReadString(reader);
            if (header != Header)
            {
                throw new InvalidDataException("Not a compiled grammar table: header '" + header + "'.");
            }

            Dictionary<int, HashSet<char>> charSets = new Dictionary<int, HashSet<char>>();
            List<object[]> symbolRecords = new List<object[]>();
            List<object[]> ruleRecords = new List<object[]>();
            List<object[]> dfaRecords = new List<object[]>();
            List<object[]> lalrRecords = new List<object[]>();
            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
                object[] record = ReadRecord(reader);
                switch ((char)(byte)record[0])
                {
                    case 'I':
                        dfaStart = Int(record, 1);
                        lalrStart = Int(record, 2);
                        break;
                    case 'S':
                        symbolRecords.Add(record);
                        break;
                    case 'C':
                        charSets[Int(record, 1)] = new HashSet<char>((string)record[2]);
                        break;
                    case 'R':
                        ruleRecords.Add(record);
                        break;
                    case 'D':
                        dfaRecords.Add(record);
                        break;
                    case 'L':
                        lalrRecords.Add(record);
                        break;
                }
            }

            // Symbol: index, name, kind. The collection is kept in index order, so index = Id.
            symbolRecords.Sort((a, b) => Int(a, 1).CompareTo(Int(b, 1)));
            foreach (object[] record in symbolRecords)
            {
                symbols.Add(NewSymbol(Int(record, 1), (string)record[2], Int(record, 3)));
            }

            // Rule: index, head nonterminal, (empty), the symbols of its body.
            rules = new Rule[ruleRecords.Count];
            foreach (object[] record in ruleRecords)
            {
                Symbol[] rhs = new Symbol[record.Length - 4];
                for (int i = 0; i < rhs.Length; i++)
                {
                    rhs[i] = symbols[Int(record, 4 + i)];
                }
                rules[Int(record, 1)] = new Rule(Int(record, 1), (SymbolNonterminal)symbols[Int(record, 2)], rhs);
            }

            // DFA state: index, accepts, accepted symbol, (empty), then (char set, target, empty) edges.
            dfaRecords.Sort((a, b) => Int(a, 1).CompareTo(Int(b, 1)));
            foreach (object[] record in dfaRecords)
            {
                State state = new State(Int(record, 1), (bool)record[2] ? (SymbolTerminal)symbols[Int(record, 3)] : null);
                for (int i = 5; i + 1 < record.Length; i += 3)
                {
                    state.AddEdge(charSets[Int(record, i)], Int(record, i + 1));
                }
                dfaStates.Add(state);
            }

            // LALR state: index, (empty), then (symbol, action, target, empty) entries.
            lalrStates = new Dictionary<int, LALRAction>[lalrRecords.Count];
            foreach (object[] record in lalrRecords)
            {
                Dictionary<int, LALRAction> actions = new Dictionary<int, LALRAction>();
                for (int i = 3; i + 2 < record.Length; i += 4)
                {
                    actions[Int(record, i)] = new LALRAction(Int(record, i + 1), Int(record, i + 2));
                }
                lalrStates[Int(record, 1)] = actions;
            }
        }

        private static Symbol NewSymbol(int id, string name, int kind)
        {
            switch (kind)
            {
                case 0: return new SymbolNonterminal(id, name);
                case 1: return new SymbolTerminal(id, name);
                case 2: return new SymbolWhiteSpace(id, name);
                case 3: return new SymbolEnd(id, name);
                case 4: return new SymbolCommentStart(id, name);
                case 5: return new SymbolCommentEnd(id, name);
                case 6: return new SymbolCommentLine(id, name);
                case 7: return new SymbolError(id, name);
                default: throw new InvalidDataException("Unknown symbol kind " + kind + " of '" + name + "'.");
            }
        }

        private static int Int(object[] record, int index)
        {
            return (ushort)record[index];
        }

        /// <summary>A record: 'M', the entry count, then each entry as a type byte and its value.</summary>
        private static object[] ReadRecord(BinaryReader reader)
        {
            byte mark = reader.ReadByte();
            if (mark != 'M')
            {
                throw new InvalidDataException("Compiled grammar table record expected at " + (reader.BaseStream.Position - 1) + ".");
            }
            object[] entries = new object[reader.ReadUInt16()];
            for (int i = 0; i < entries.Length; i++)
            {
                char type = (char)reader.ReadByte();
                switch (type)
                {
                    case 'E': entries[i] = null; break;
                    case 'b': entries[i] = reader.ReadByte(); break;
                    case 'B': entries[i] = reader.ReadByte() != 0; break;
                    case 'I': entries[i] = reader.ReadUInt16(); break;
                    case 'S': entries[i] = ReadString(reader); break;
                    default: throw new InvalidDataException("Unknown compiled grammar table entry type '" + type + "'.");
                }
            }
            return entries;
        }

        /// <summary>A UTF-16 (little endian) string ended by a zero character.</summary>
        private static string ReadString(BinaryReader reader)
        {
            StringBuilder text = new StringBuilder();
            for (char ch = (char)reader.ReadUInt16(); ch != 0; ch = (char)reader.ReadUInt16())
            {
                text.Append(ch);
            }
            return text.ToString();
        }
    }
}
