/*
 * Checks how VariableToUserStringTranslator writes devices and constants as the user would type
 * them. Each device or constant is printed in its own number base, and a variable's Text is
 * printed as given unless the option says to ignore it.
 */
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Xunit;

namespace Translator220.Tests
{
    /// <summary>A device or constant of a ladder written back as the text the user types.</summary>
    public class VariableToUserStringTranslatorTests
    {
        private readonly VariableToUserStringTranslator translator = new VariableToUserStringTranslator(null);

        [Fact]
        public void DevicesAndConstantsComeOutInTheirNumberBase()
        {
            // X addresses print in hex, so 0x1F becomes "X1F", while D prints in decimal. An H
            // constant prints its 16-bit two's complement, so -1 becomes "HFFFF", and a K constant
            // keeps its sign.
            Assert.Equal("X1F", translator.Translate(new Device(DeviceSymbol.X, 0x1F)));
            Assert.Equal("D100", translator.Translate(new Device(DeviceSymbol.D, 100)));
            Assert.Equal("K-10", translator.Translate(new KConst16S(-10)));
            Assert.Equal("HFFFF", translator.Translate(new HConst16S(-1)));
            Assert.Equal("SA\\M5", translator.Translate(new SafetyDevice(DeviceSymbol.M, 5)));
        }

        [Fact]
        public void DisplayStringWinsUnlessTheOptionIgnoresIt()
        {
            var device = new Device(DeviceSymbol.D, 7) { Text = "d07" };
            // Only the call given this option ignores the device's Text; the call without an
            // option returns "d07" as stored.
            var ignore = VariableToUserStringTranslatorOption.DefaultOption;
            ignore.IgnoreDisplayString = true;

            Assert.Equal("d07", translator.Translate(device));
            Assert.Equal("D7", translator.Translate(device, ignore));
        }
    }
}
