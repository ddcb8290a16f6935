using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator;
using Xunit;
using Location = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker.Location;

namespace Converter.Tests
{
    public class StJumpSpecTests
    {
        // A checker location is 0-based; the jump string the error list hands on is 1-based.
        [Fact]
        public void CheckerLocationBecomesOneBasedJumpString()
        {
            var location = new Location { Line = 2, Column = 4, Length = 3 };

            var st = new DefaultAdapter { jumpElementId = 42 };
            Assert.Equal("ID=42\tPI=Row=3,Col=5,StrLen=3\tS=1", st.TranslateJumpSpec(location, 1));

            // An inline ST box in a ladder keeps the ladder position in front of the ST one.
            var ist = new IST_Adapter { jumpElementId = 42, ldJumpHeader = "Row=7,Col=1" };
            Assert.Equal("ID=42\tPI=Row=7,Col=1,ISTJump=Row=3,Col=5,StrLen=3\tS=0", ist.TranslateJumpSpec(location));
        }
    }
}
