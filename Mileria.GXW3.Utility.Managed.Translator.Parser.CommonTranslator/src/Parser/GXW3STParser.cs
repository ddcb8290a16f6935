/*
 * Serves as the public entry point for parsing ST source through a single MainParser. Each Parse
 * method lends the given IParseHandler to the parser for that one call and clears it after the
 * call returns. Root and ReductionTree read the outcome of the latest parse. Error is write-only
 * and must be set before parsing, because the parser's error handlers report through it.
 */
using System;

using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Parser.GXW3ST;

using Mileria.GXW3.Utility.Managed.Parser.GoldParserLibrary.Parser;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker;

using com.calitha.goldparser;

namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Parser
{
    public class GXW3STParser
    {
        protected CompileOption Option;
        public GXW3STParser(CompileOption Option)
        {
            this.Option = Option;

            mainParser = new MainParser(Option);
        }

        public void ParseProgram(string source, IParseHandler parseHandler = null)
        {
            // The handler applies only while this parse runs and is reset to null after it
            // returns.
            mainParser.ParseHandler = parseHandler;
            mainParser.ParseProgram(source);
            mainParser.ParseHandler = null;
        }

        public void ParseFunction(string source, IParseHandler parseHandler = null)
        {
            mainParser.ParseHandler = parseHandler;
            mainParser.ParseFunction(source);
            mainParser.ParseHandler = null;
        }

        public void ParseFunctionBlock(string source, IParseHandler parseHandler = null)
        {
            mainParser.ParseHandler = parseHandler;
            mainParser.ParseFunctionBlock(source);
            mainParser.ParseHandler = null;
        }

        public void ParseVariable(string source, IParseHandler parseHandler = null)
        {
            mainParser.ParseHandler = parseHandler;
            mainParser.ParseVariable(source);
            mainParser.ParseHandler = null;
        }

        public void ParseSfcTransition(string source, IParseHandler parseHandler = null)
        {
            mainParser.ParseHandler = parseHandler;
            mainParser.ParseSfcTransition(source);
            mainParser.ParseHandler = null;
        }

        public Token Root
        {
            get { return mainParser.Root; }
        }

        public ResultSet Error
        {
            set { mainParser.Error = value; }
        }

        public string ReductionTree()
        {
            // Appends the text of the ResultSet last given to Error after the parser's own dump.
            return mainParser.ReductionTree() + Environment.NewLine + mainParser.Error.ToString();
        }

        MainParser mainParser;
    }
}
