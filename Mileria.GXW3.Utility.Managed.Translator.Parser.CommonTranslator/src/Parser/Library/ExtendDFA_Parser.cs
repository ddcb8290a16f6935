/*
 * Builds the lexer's DFA as an ExtendDFA and prepares its character tables before the reader and
 * DFA are passed to the base parser. This is done the same way for the main parser and the
 * secondary parser. Stream input is read through ExtendDFA_CGTReader.
 */
using com.calitha.goldparser;
using com.calitha.goldparser.dfa;
using Mileria.GXW3.Utility.Managed.Parser.GoldParserLibrary.Parser;
using Mileria.GXW3.Utility.Managed.Parser.GoldParserLibrary.Tokenizer;
using Mileria.GXW3.Utility.Managed.Parser.GoldParserLibrary.DFA;

using System;

namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Parser.Library
{
    public class ExtendDFA_Parser : BasicParser
    {
        protected override void Init(System.IO.Stream stream)
        {
            CGTReader reader = new ExtendDFA_CGTReader(stream);
            Init(reader);
        }

        protected override void Init(CGTReader reader)
        {
            IDFA dfa = reader.CreateNewDFA();
            InitilizeExtendDFA(dfa);
            Init(reader, dfa);
        }

        public static void InitilizeExtendDFA(IDFA dfa)
        {
            // A DFA of any other type is used as it is, with no setup.
            var EDFA = dfa as ExtendDFA;
            if (EDFA != null)
            {
                // The three InitDefalut ranges and the three ranges given 0x1000 below together
                // cover every char from 0x0000 to 0xFFFF exactly once. The surrogate range
                // 0xD800–0xDFFF stays in the default group.
                EDFA.InitDefalut(Convert.ToChar(0x0), Convert.ToChar(0xBF));
                EDFA.InitDefalut(Convert.ToChar(0xD800), Convert.ToChar(0xDFFF));
                EDFA.InitDefalut(Convert.ToChar(0xFFF0), Convert.ToChar(0xFFFF));

                EDFA.Init(Convert.ToChar(0xC0), Convert.ToChar(0xFF), Convert.ToChar(0x1000));
                EDFA.Init(Convert.ToChar(0x100), Convert.ToChar(0xD7FF), Convert.ToChar(0x1000));
                EDFA.Init(Convert.ToChar(0xE000), Convert.ToChar(0xFFEF), Convert.ToChar(0x1000));

                // These single code points and the 0x2000–0x200A range all lie inside the
                // 0x100–0xD7FF range set just above, and they are given 0x1001 after it.
                EDFA.Init(Convert.ToChar(0x1680), Convert.ToChar(0x1001));
                EDFA.Init(Convert.ToChar(0x180E), Convert.ToChar(0x1001));
                EDFA.Init(Convert.ToChar(0x2000), Convert.ToChar(0x200A), Convert.ToChar(0x1001));
                EDFA.Init(Convert.ToChar(0x202F), Convert.ToChar(0x1001));
                EDFA.Init(Convert.ToChar(0x205F), Convert.ToChar(0x1001));
                EDFA.Init(Convert.ToChar(0x3000), Convert.ToChar(0x1001));
            }
        }
    }

    /// <summary>
    /// Applies the same DFA setup as ExtendDFA_Parser, on a SecondaryParser base.
    /// </summary>
    public class ExtendDFA_SecondaryParser : SecondaryParser
    {
        protected override void Init(System.IO.Stream stream)
        {
            CGTReader reader = new ExtendDFA_CGTReader(stream);
            Init(reader);
        }

        protected override void Init(CGTReader reader)
        {
            IDFA dfa = reader.CreateNewDFA();
            ExtendDFA_Parser.InitilizeExtendDFA(dfa);
            Init(reader, dfa);
        }
    }

}
