using System.IO;
using Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser;
using Xunit;

namespace IlConverter.Tests
{
    public class IlMilParserTests
    {
        // The grammar tables are not in the first commit: a parser whose engine has no tables
        // loaded gives up at once, with no root and with its result left at Ok.
        [Fact]
        public void ParseWithoutGrammarTablesFailsWithResultOk()
        {
            var parser = new IlParser();

            Assert.False(parser.Parse(new StringReader("LD X0\nOUT Y0\n")));
            Assert.Null(parser.Root);
            Assert.Equal(IlMilParserBase.ParserResult.ParserResultType.Ok, parser.Result.ResultType);
            Assert.Equal(-1, parser.Result.Line);
        }
    }
}
