using System.Linq;
using com.calitha.goldparser;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Parser;
using Xunit;
using LabelParser = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Parser.GXW3Label.Parser;
using LiteralParser = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Parser.GXW3Literal.Parser;

namespace Translator.Tests
{
    /// <summary>
    /// The label and time literal parsers on the grammar tables the build generates and embeds:
    /// the tokens they hand MainParser, which maps them onto the ST grammar's terminals by name;
    /// and the ST parser itself.
    /// </summary>
    public class GrammarTableTests
    {
        static string Tokens(System.Collections.Generic.IEnumerable<TerminalToken> tokens)
        {
            return string.Join(" ", tokens.Select(t => t.Symbol.Name + "'" + t.Text + "'"));
        }

        [Fact]
        public void LabelParser_CutsLabelText_AndRejectsWhatNoLabelRuleTakes()
        {
            var parser = new LabelParser();

            Assert.Equal("Identifier'Motor_1' EOF''", Tokens(parser.ConvertToken("Motor_1")));
            Assert.Equal("Identifier'fb' .'.' Identifier'\u3042x' EOF''", Tokens(parser.ConvertToken("fb.\u3042x")));
            // A digit before ":." is split into RQ, ':' and '.', and no rule takes RQ.
            Assert.Empty(parser.ConvertToken("1:."));
        }

        [Fact]
        public void LiteralParser_CutsTimeInterval()
        {
            Assert.Equal("TNUM'T#' DecLiteral'1' Hours'h' DecLiteral'30' Minutes'm' EOF''",
                Tokens(new LiteralParser().ConvertToken("T#1h30m")));
        }

        // MainParser inserts the separator the grammar takes before a second case element and
        // before a second statement of one element.
        [Fact]
        public void StParser_ParsesCaseOfTwoElements()
        {
            var errors = new ResultSet();
            var parser = new GXW3STParser(new CompileOption()) { Error = errors };
            parser.ParseProgram("CASE n OF 1: a := 1; b := 2; 2, 3: a := 3; END_CASE;");
            Assert.Equal(0, errors.ErrorCount);
            Assert.NotNull(parser.Root);
        }
    }
}
