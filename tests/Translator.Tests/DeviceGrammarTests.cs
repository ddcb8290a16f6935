using System.Linq;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator;
using Xunit;
using DeviceParser = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Parser.GXW3Device.Parser;

namespace Translator.Tests
{
    /// <summary>
    /// The device parser on the generated device grammar table: the tokens it hands MainParser
    /// (the combined tokens it scans are split into name and number), and none for a label.
    /// </summary>
    public class DeviceGrammarTests
    {
        [Fact]
        public void DeviceParser_SplitsDeviceText_AndLeavesLabelsToTheLabelGrammar()
        {
            var parser = new DeviceParser(new CompileOption { DeviceNameUpperCase = true });
            System.Func<string, string> tokens = text => string.Join(" ", parser.ConvertToken(text).Select(t => t.Symbol.Name + "'" + t.Text + "'"));

            Assert.Equal("DeviceNameH'X' HexDigit'1F' EOF''", tokens("X1F"));
            Assert.Equal("DeviceName'D' IntLiteral'100' BitSpec'.' HexDigit'5' EOF''", tokens("D100.5"));
            Assert.Equal("KetaSpec'K' IntLiteral'4' DeviceNameH'X' HexDigit'0' IndexRegister'Z' IntLiteral'1' EOF''", tokens("K4X0Z1"));
            Assert.Equal("IntelliDevice'U' HexDigit'3E0' YEN'\\' DeviceName'G' IntLiteral'100' EOF''", tokens("U3E0\\G100"));
            Assert.Empty(parser.ConvertToken("Start"));
            Assert.Empty(parser.ConvertToken("d100"));
        }
    }
}
