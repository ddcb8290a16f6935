/*
 * A parser for the GXW2 SFC list grammar, built on the GOLD parser library. The constructor takes
 * the compiled grammar table for the path given in the nested StaticReader class and passes it to
 * Init. The Init override runs the base setup first, then subscribes to the parser's token-error
 * and parse-error events. Both handlers are empty, so those events cause no action here.
 */
using System.IO;
using Mileria.GXW3.Utility.Managed.Parser.GoldParserLibrary.Parser;
using com.calitha.goldparser;
namespace Mileria.GXW3.Controller.ExternalData.Managed.SfcGraphConverter.Parser
{
    internal class GXW2SfcListParser :BasicParser
    {
        private class GXW2SFC_StaticReader : StaticReader<GXW2SFC_StaticReader>
        {
            /// <summary>
            /// The grammar table path handed to the generic StaticReader.
            /// </summary>
            protected override string Path { get { return "Parser.Grammar.GXW2SFC_LIST.cgt"; } }
        }


        public GXW2SfcListParser()
            :
            base()
        {
            
            CGTReader reader = Utility.Managed.Parser.GoldParserLibrary.Parser.StaticReader<GXW2SFC_StaticReader>.Reader;
            Init(reader);
        }

        protected override void Init(CGTReader reader, IStringTokenizer tokenizer)
        {
            base.Init(reader, tokenizer);
            parser.OnTokenError += TokenErrorEvent;
            parser.OnParseError += ParseErrorEvent;
        }
        private void TokenErrorEvent(LALRParser parser, TokenErrorEventArgs args)
        {
        }
        private void ParseErrorEvent(LALRParser parser, ParseErrorEventArgs args)
        {
        }
    }
}
