using System.IO;
using Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser;
using Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects;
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

        // With no value assignments, a function block's dump is its function's: the indent and
        // type name once.
        [Fact]
        public void FunctionBlockDumpNamesItsTypeOnce()
        {
            var block = new FunctionBlock(BaseObject.ObjType.FunctionBlock) { TypeName = "TON" };
            var function = new Function(BaseObject.ObjType.FunctionBlock) { TypeName = "TON" };

            Assert.Equal(function.ToString(2), block.ToString(2));
        }
    }
}
